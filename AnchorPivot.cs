using UnityEngine;

/// <summary>
/// Marks a point of a unit's model (head, feet, camera target...) that NetAttributesController
/// picks up by its position kind.
/// </summary>
public class AnchorPivot : MonoBehaviour
{
	public enum PivotPosition
	{
		head,
		top,
		rip,
		feet,
		cameraTarget,
		cameraPivot,
		offsetPivot
	}

	public PivotPosition pivotPosition;
}
