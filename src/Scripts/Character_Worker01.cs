/*
 * Scores the character's hits against tagged obstacles and ends the level when it enters a shaft
 * floor trigger. Start looks up two cameras by tag, and both Unity callbacks depend on those
 * lookups having run first. OnCollisionEnter picks a point value from the obstacle's tag and the
 * collision's relative speed, adds it to the static score kept on gui_gamemenu01, calls that
 * component's text methods, and calls camera_player01 for a shake and impact sounds. Each obstacle
 * with a handled tag, and the shaft floor, is then retagged nullObstacle and moved to layer 12, so
 * each is handled at most once.
 */
using UnityEngine;

[System.Serializable]
public class character_worker01 : MonoBehaviour
{
	
	/// <summary>
	/// Found by tag in Start and used for the shake and every sound call; it is null if no object
	/// carries the playerCamera tag.
	/// </summary>
	private GameObject playerCamera;
	/// <summary>
	/// Found by tag in Start and used only to reach the gui_gamemenu01 component for its
	/// PointsText, ScoreText and FinalScore calls.
	/// </summary>
	private GameObject guiCamera;
	
	/// <summary>
	/// Point tiers for staticObstacle and rockObstacle hits; each tier is three times the one below
	/// it (50, 150, 450).
	/// </summary>
	private int staticPointsLight = 50;
	private int staticPointsMedium = 150;
	private int staticPointsHeavy = 450;
	
	/// <summary>
	/// Point tiers for dynamic, glass, metal, wood and wires obstacles; each value is double the
	/// matching static tier (100, 300, 900).
	/// </summary>
	private int dynamicPointsLight = 100;
	private int dynamicPointsMedium = 300;
	private int dynamicPointsHeavy = 900;
	
	/// <summary>
	/// Bounds on the relative speed magnitude that pick a tier. Light covers speeds above 7.5 up to
	/// 12.5, medium covers above 12.5 up to 15, and heavy covers above 15. A speed of 7.5 or less
	/// scores nothing; for example, 13.0 falls in the medium band.
	/// </summary>
	private float lightImpact = 7.5f;
	private float mediumImpact = 12.5f;
	private float heavyImpact = 15.0f;
	
	// Use this for initialization
	public void Start()
	{
		// FindWithTag returns null when no object has the tag. Every later GetComponent call on
		// these fields would then throw, so the scene must contain both tagged cameras before any
		// collision happens.
		playerCamera = GameObject.FindWithTag("playerCamera");
		guiCamera = GameObject.FindWithTag("guiCamera");
	}
	
	/// <summary>
	/// The tag blocks run in sequence, but each one ends by retagging the object nullObstacle. As a
	/// result, later comparisons in this method fail for the same object, and one collision goes
	/// through at most one block. Within a block the three speed bands do not overlap, so at most
	/// one award is made per collision.
	/// </summary>
	public void OnCollisionEnter(Collision obstacleCollision)
	{
		// Static obstacles use the static point tiers and the body impact sound.
		if (obstacleCollision.gameObject.tag == "staticObstacle")
		{
			// The single & evaluates both comparisons, but for bools the result is the same as
			// with &&. For example, a magnitude of 10.0 lands here and adds 50.
			if (obstacleCollision.relativeVelocity.magnitude > lightImpact & obstacleCollision.relativeVelocity.magnitude <= mediumImpact)
			{
				// The running score accumulates, while pointsTextValue holds only this award. Both
				// static fields are written before the two gui_gamemenu01 calls. For example, a
				// score of 200 becomes 250 and points becomes 50.
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + staticPointsLight;
				gui_gamemenu01.pointsTextValue = staticPointsLight;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
			}
			
			// For example, a magnitude of exactly 15.0 still lands in this medium band, because
			// the heavy test is strictly greater than 15.
			if (obstacleCollision.relativeVelocity.magnitude > mediumImpact & obstacleCollision.relativeVelocity.magnitude <= heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + staticPointsMedium;
				gui_gamemenu01.pointsTextValue = staticPointsMedium;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
			}
			
			// The heavy tier makes the same calls as the lower tiers plus HeavyImpactSFX after the
			// regular impact sound.
			if (obstacleCollision.relativeVelocity.magnitude > heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + staticPointsHeavy;
				gui_gamemenu01.pointsTextValue = staticPointsHeavy;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).HeavyImpactSFX();
			}
			
			// The retag and layer change run whatever the speed, even when no band matched. A
			// touch at 7.5 or slower therefore uses up the obstacle without scoring, and later
			// hits on it are ignored here.
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Rock obstacles award the static tiers like staticObstacle, but they play RockImpactSFX
		// instead of the body sound.
		if (obstacleCollision.gameObject.tag == "rockObstacle")
		{
			// For example, a magnitude of 9.0 gives 50 points, a camera shake and the rock sound.
			if (obstacleCollision.relativeVelocity.magnitude > lightImpact & obstacleCollision.relativeVelocity.magnitude <= mediumImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + staticPointsLight;
				gui_gamemenu01.pointsTextValue = staticPointsLight;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).RockImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > mediumImpact & obstacleCollision.relativeVelocity.magnitude <= heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + staticPointsMedium;
				gui_gamemenu01.pointsTextValue = staticPointsMedium;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).RockImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + staticPointsHeavy;
				gui_gamemenu01.pointsTextValue = staticPointsHeavy;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).RockImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).HeavyImpactSFX();
			}
			
			// This retag also stops the dynamicObstacle and later comparisons from matching the
			// same object in this call.
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Dynamic obstacles use the doubled tiers with the body sound. For example, a magnitude of
		// 16.0 adds 900 and also plays the heavy sound.
		if (obstacleCollision.gameObject.tag == "dynamicObstacle")
		{
			if (obstacleCollision.relativeVelocity.magnitude > lightImpact & obstacleCollision.relativeVelocity.magnitude <= mediumImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsLight;
				gui_gamemenu01.pointsTextValue = dynamicPointsLight;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > mediumImpact & obstacleCollision.relativeVelocity.magnitude <= heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsMedium;
				gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).HeavyImpactSFX();
			}
			
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Glass obstacles use the dynamic tiers, but they play GlassImpactSFX in place of the body
		// sound at every tier.
		if (obstacleCollision.gameObject.tag == "glassObstacle")
		{
			if (obstacleCollision.relativeVelocity.magnitude > lightImpact & obstacleCollision.relativeVelocity.magnitude <= mediumImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsLight;
				gui_gamemenu01.pointsTextValue = dynamicPointsLight;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).GlassImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > mediumImpact & obstacleCollision.relativeVelocity.magnitude <= heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsMedium;
				gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).GlassImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).GlassImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).HeavyImpactSFX();
			}
			
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Metal obstacles behave exactly like dynamicObstacle: the same points and the same sound
		// calls.
		if (obstacleCollision.gameObject.tag == "metalObstacle")
		{
			if (obstacleCollision.relativeVelocity.magnitude > lightImpact & obstacleCollision.relativeVelocity.magnitude <= mediumImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsLight;
				gui_gamemenu01.pointsTextValue = dynamicPointsLight;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > mediumImpact & obstacleCollision.relativeVelocity.magnitude <= heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsMedium;
				gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).HeavyImpactSFX();
			}
			
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Wood obstacles also match dynamicObstacle in points and sound calls.
		if (obstacleCollision.gameObject.tag == "woodObstacle")
		{
			if (obstacleCollision.relativeVelocity.magnitude > lightImpact & obstacleCollision.relativeVelocity.magnitude <= mediumImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsLight;
				gui_gamemenu01.pointsTextValue = dynamicPointsLight;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > mediumImpact & obstacleCollision.relativeVelocity.magnitude <= heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsMedium;
				gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).HeavyImpactSFX();
			}
			
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Wires obstacles use the dynamic tiers and play WiresImpactSFX in addition to the body
		// sound at every tier.
		if (obstacleCollision.gameObject.tag == "wiresObstacle")
		{
			// For example, a magnitude of 12.0 adds 100 and makes three calls: shake, body sound
			// and wires sound.
			if (obstacleCollision.relativeVelocity.magnitude > lightImpact & obstacleCollision.relativeVelocity.magnitude <= mediumImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsLight;
				gui_gamemenu01.pointsTextValue = dynamicPointsLight;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).WiresImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > mediumImpact & obstacleCollision.relativeVelocity.magnitude <= heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsMedium;
				gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).WiresImpactSFX();
			}
			
			if (obstacleCollision.relativeVelocity.magnitude > heavyImpact)
			{
				gui_gamemenu01.scoreTextValue = gui_gamemenu01.scoreTextValue + dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).PointsText();
				((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).ScoreText();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).CameraShake();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).BodyImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).WiresImpactSFX();
				((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).HeavyImpactSFX();
			}
			
			// This is the last handled tag, so after this retag nothing else in the method reads
			// the object.
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		
	}
	
	/// <summary>
	/// Handles only colliders tagged shaftFloor; any other trigger is ignored.
	/// </summary>
	public void OnTriggerEnter(Collider floorTrigger)
	{
		if (floorTrigger.gameObject.tag == "shaftFloor")
		{
			// The score switch is cleared before EndLevelSFX and FinalScore are called, and
			// gameMenuState is cleared only after both calls.
			gui_gamemenu01.scoreSwitch = false;
			
			((camera_player01) playerCamera.GetComponent(typeof(camera_player01))).EndLevelSFX();
			((gui_gamemenu01) guiCamera.GetComponent(typeof(gui_gamemenu01))).FinalScore();
			gui_gamemenu01.gameMenuState = false;
			// Retagging the floor means a second entry into the same trigger no longer matches
			// shaftFloor, so the end-of-level steps run once per floor object.
			floorTrigger.gameObject.tag = "nullObstacle";
			floorTrigger.gameObject.layer = 12;
		}
	}
	
}
