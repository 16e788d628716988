/*
 * Positions a health bar drawn by a GUI camera over a world object. Each LateUpdate projects a
 * point offSetY above MyParent through the main camera to screen space, then back into the GUI
 * camera's world, and turns the bar to match that camera. MyParent must be set before AwakeHealth
 * runs, because setup reads its tag and layer; until AwakeHealth has run, LateUpdate does nothing.
 * While dead is false, renderers are hidden whenever the global deactiveBar or the local hidden
 * flag is set; while dead is true, visibility is left to the caller.
 */
using UnityEngine;

public class NetHealthBar : MonoBehaviour
{

    private Camera cam,GUICam;
    private Transform myParent;
    public Material redMaterial,blueMaterial,redMinimap,blueMinimap;
	
	
    private  Vector3 ZAdjustment = new Vector3(0,0,200);
    bool look;
    public float offSetY = 1;
    Vector3 screenpos;
    /// <summary>
    /// Static, so setting it hides every bar at once.
    /// </summary>
    public static bool deactiveBar = false;
    Renderer[] renderers;
    public Transform MyParent {
        get {
            return this.myParent;
        } set {
            this.myParent = value;
        }
    }
    bool bAwaked;
    public bool dead;
    public bool hidden;

    public SpriteText levelLabel, namelLabel;

    private void AwakeHealth()
    {
        bAwaked = true;
        
        // On screens 600 pixels wide or less, the bar is shrunk to 0.8 of unit scale.
        if (Screen.width <= 600) {
            transform.localScale = Vector3.one;
            transform.localScale *= 0.8f;
            
        }
        
        gameObject.layer = LayerMask.NameToLayer("GUI");
        // Enumerating a Transform yields its direct children, so the root keeps the GUI layer and
        // only its children move to TransparentFX.
        foreach (Transform t in gameObject.GetComponentInChildren<Transform>()) {
            t.gameObject.layer = LayerMask.NameToLayer("TransparentFX");
        }
        cam = Camera.main;
        GUICam = GameObject.Find("GUICamera").GetComponent<Camera>();
        transform.eulerAngles = GUICam.transform.eulerAngles;
        SetLayerSide();
        look = true;
        renderers = GetComponentsInChildren<Renderer>();

        if (myParent.tag == "Hero") {
            
        }

    }
    public void UpdateRenderers() {
        renderers = GetComponentsInChildren<Renderer>();
    }
    public void SetLayerSide()
    {
        // Parents on either red layer get the red materials, and any other layer falls through to
        // blue. Heroes also recolour their x_minimap child.
        if (myParent.gameObject.layer == LayerMask.NameToLayer("RedSide") || myParent.gameObject.layer == LayerMask.NameToLayer("RedStructures")) {
            gameObject.renderer.material = redMaterial;
            if (myParent.tag == "Hero") {
                myParent.transform.FindChild("x_minimap").renderer.material = redMinimap;
            }
        } else {
            gameObject.renderer.material = blueMaterial;
            if (myParent.tag == "Hero") {
                myParent.transform.FindChild("x_minimap").renderer.material = blueMinimap;
            }
        }
    }

    void  LateUpdate()
    {
        if (!bAwaked)
            return;
        if (!dead) {             
            
            if (deactiveBar || hidden) {
                // The first renderer stands for all of them, so the loop runs only when the
                // visibility state actually changes.
                if (renderers[0].enabled) {
                    foreach (Renderer r in renderers) {
                        r.enabled = false;
                    }
                }
            } else if (!renderers[0].enabled) {
                foreach (Renderer r in renderers) {
                    r.enabled = true;
                }
            }
        }
        
        if (look && myParent != null)
        {
            screenpos = cam.WorldToScreenPoint(new Vector3(myParent.position.x, myParent.position.y + offSetY, myParent.position.z));
            transform.position = GUICam.ScreenToWorldPoint(screenpos);
            // Pushes the placed bar 200 units along its local z.
            transform.localPosition += ZAdjustment;
            transform.rotation = GUICam.transform.rotation;
        }

        
        
    }
}
