/*
 * Keeps a unit's health and drives its NetHealthBar. On the server, each change to CurrentHealth
 * or MaxHealth is turned into a percentage and sent to other peers through the SyncHP RPC. Clients
 * only store that fraction in barValue, and Update notices the change and pushes it to the bar.
 * Each manager instantiates its own copy of healthBarPrefab in Awake, and StartHealth binds that
 * copy to this transform before waking it.
 */
using UnityEngine;
using uLink;
using System;

public class NetHealthManager : uLink.MonoBehaviour
{
    public UIProgressBar healthBar;
    public UIButton levelLabel;
    public float MaxHealth;
    public float CurrentHealth;
    public float BuffHealth;
    private float barValue;
    public Transform mapX;
    public GameObject healthBarPrefab;
    public Renderer[] barRenderer;
    /// <summary>
    /// Starts at -1 so that the first connected Update always differs from barValue and refreshes
    /// the bar.
    /// </summary>
    public float tmpBarValue = -1;
    
    void Awake()
    {
        if (healthBarPrefab != null)
        {
            // Replaces the prefab reference with a private instance, so later code works on this
            // unit's own bar.
            healthBarPrefab = (GameObject)Instantiate(healthBarPrefab);
        }
        // Clients start from a placeholder maximum of 100; the fraction actually shown comes from
        // SyncHP.
        if (uLink.Network.isClient) StartHealth(100);
    }

    public void StartHealth(float hpMax)
    {
        MaxHealth = hpMax;
        CurrentHealth = hpMax;
        if (healthBar == null && healthBarPrefab != null)
        {
            ConstantRotation temp = GetComponentInChildren<ConstantRotation>();
            if (temp != null)
            {
                mapX = temp.transform;
                if (gameObject.tag == "Hero") {
                    mapX.localScale = new Vector3(15, 15, 15);
                }
            }
            healthBar = healthBarPrefab.GetComponent<UIProgressBar>();
            barRenderer = healthBar.transform.GetComponentsInChildren<Renderer>();
            
            if (healthBar.transform.Find("LevelBG") != null) {
                levelLabel = healthBar.transform.Find("LevelBG").GetComponent<UIButton>();
            }
            
        }
        // MyParent must be set before AwakeHealth, which reads the parent's tag and layer.
        healthBar.GetComponent<NetHealthBar>().MyParent = transform;
        healthBar.SendMessage("AwakeHealth", SendMessageOptions.DontRequireReceiver);
        UpdateHealthBar();
    }
    public void UpdateLevel(int level) {

        if (levelLabel != null) {
            levelLabel.Text = level.ToString();
        } else {
        }
    }
    public void SetDamage(float damage)
    {
        CurrentHealth -= damage;
        UpdateHealthBar();
    }
    public void SetHp(float hpMax, float hpCurrent)
    {
        MaxHealth = hpMax;
        CurrentHealth = hpCurrent;
        UpdateHealthBar();
    }
    void UpdateHealthBar()
    {
        if (healthBar == null)
        {
            StartHealth(MaxHealth);
        }
        if (uLink.Network.isServer)
        {
            barValue = CurrentHealth / MaxHealth;
            // Negative fractions are sent as 0, and Convert.ToInt16 rounds, so 0.456 becomes 46.
            // Example: 30 of 120 health gives 0.25, which is sent as 25.
            short tmpBA = barValue > 0 ? Convert.ToInt16(barValue * 100) : Convert.ToInt16(0);
            gameObject.uLinkNetworkView().RPC<short>("SyncHP", uLink.RPCMode.Others, tmpBA);
        }
        healthBar.Value = barValue;
    }
    public void HideHealthBar() {
        healthBar.GetComponent<NetHealthBar>().dead = true;
        // The first renderer is taken as the state of all of them. Setting dead stops
        // NetHealthBar's LateUpdate from re-enabling them.
        if (barRenderer[0].enabled) {
            foreach (Renderer r in barRenderer) {
                r.enabled = false;
            }
        }
    }
    public void ShowHealthBar() {
        healthBar.GetComponent<NetHealthBar>().dead = false;
        if (!barRenderer[0].enabled) {
            foreach (Renderer r in barRenderer) {
                r.enabled = true;
            }
        }
    }

    [UnityEngine.RPC]
    public void SyncHP(short byteBar)
    {
        // Turns the percentage back into a fraction, so 25 gives 0.25; the bar itself updates on
        // the next Update.
        barValue = Convert.ToSingle(byteBar) / 100;
    }
    
    void Update()
    {
        if (uLink.Network.status == uLink.NetworkStatus.Connected && tmpBarValue != barValue)
        {
            tmpBarValue = barValue;
            UpdateHealthBar();
        }
    }
    
}
