/*
 * Scores the player's collisions with tagged obstacles and ends the level when the player enters
 * the shaft floor trigger. On each collision it picks one of three impact tiers from the relative
 * speed and adds that tier's points to the shared static score on gui_gamemenu01. It then asks the
 * GUI camera's component to refresh its text and the player camera's component to shake and play
 * sounds. Each obstacle is retagged and moved to layer 12 after its first contact. Start must run
 * first, because every later call goes through the two cameras it looks up.
 */
using System;
using UnityEngine;

[Serializable]
public class character_angel01 : MonoBehaviour
{
	/// <summary>
	/// Set once in Start; if no object carries the tag, this stays null and every later
	/// GetComponent call through it throws.
	/// </summary>
	private GameObject playerCamera;
	private GameObject guiCamera;
	/// <summary>
	/// Points for "staticObstacle" and "rockObstacle" hits, in light, medium and heavy tiers. Each
	/// tier is three times the one before (50, 150, 450).
	/// </summary>
	private int staticPointsLight = 50;
	private int staticPointsMedium = 150;
	private int staticPointsHeavy = 450;
	/// <summary>
	/// Points for the dynamic, glass, metal, wood and wires tags, double the static tiers (100,
	/// 300, 900).
	/// </summary>
	private int dynamicPointsLight = 100;
	private int dynamicPointsMedium = 300;
	private int dynamicPointsHeavy = 900;
	/// <summary>
	/// Speed thresholds on relativeVelocity.magnitude. Light is above 7.5 up to 12.5, medium is
	/// above 12.5 up to 15.0, and heavy is above 15.0. A speed of 7.5 or less scores nothing.
	/// </summary>
	private float lightImpact = 7.5f;
	private float mediumImpact = 12.5f;
	private float heavyImpact = 15.0f;
	
	public void Start()
	{
		// Cameras are found by tag, so the scene must contain objects tagged "playerCamera" and
		// "guiCamera", each carrying the component called on it.
		playerCamera = GameObject.FindWithTag("playerCamera");
		guiCamera = GameObject.FindWithTag("guiCamera");
	}
		
	/// <summary>
	/// The tag blocks are separate ifs, not else-ifs. Only one block runs per collision because
	/// each block ends by changing the tag to "nullObstacle", which no later check matches.
	/// </summary>
	public void OnCollisionEnter(Collision obstacleCollision)
	{
		if(obstacleCollision.gameObject.tag == "staticObstacle")
		{
			// The tier tests use strict and non-strict bounds so that the ranges do not overlap.
			// Exactly one tier fires for any speed above 7.5. At exactly 12.5 the light tier
			// fires, and at exactly 15.0 the medium tier fires.
			if(!(obstacleCollision.relativeVelocity.magnitude <= lightImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > mediumImpact))
				{
					// The running score accumulates, while pointsTextValue is overwritten with
					// only the points from this hit.
					gui_gamemenu01.scoreTextValue += staticPointsLight;
					gui_gamemenu01.pointsTextValue = staticPointsLight;
					// Both static values are written before PointsText and ScoreText are called on
					// the GUI camera's component.
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					// Static obstacles use the generic body impact sound. Rock and glass swap in
					// their own sound, and wires add theirs on top of it.
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				}
			}
			
			// Medium tier: above 12.5 up to and including 15.0. For example, a speed of 14.0
			// passes both tests here and adds 150.
			if(!(obstacleCollision.relativeVelocity.magnitude <= mediumImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > heavyImpact))
				{
					gui_gamemenu01.scoreTextValue += staticPointsMedium;
					gui_gamemenu01.pointsTextValue = staticPointsMedium;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				}
			}
			
			// Heavy tier has no upper bound. It is the only tier that also plays HeavyImpactSFX.
			if(!(obstacleCollision.relativeVelocity.magnitude <= heavyImpact))
			{
				gui_gamemenu01.scoreTextValue += staticPointsHeavy;
				gui_gamemenu01.pointsTextValue = staticPointsHeavy;
				guiCamera.GetComponent<gui_gamemenu01>().PointsText();
				guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
				playerCamera.GetComponent<camera_player01>().CameraShake();
				playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				playerCamera.GetComponent<camera_player01>().HeavyImpactSFX();
			}
			
			// Retagging runs even when the speed was too low to score. A slow first touch
			// therefore uses up the obstacle, and later hits on it, however hard, match no tag.
			obstacleCollision.gameObject.tag = "nullObstacle";
			// The layer is set to 12 alongside the retag.
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Rock obstacles use the static point values, the same as "staticObstacle".
		if(obstacleCollision.gameObject.tag == "rockObstacle")
		{
			if(!(obstacleCollision.relativeVelocity.magnitude <= lightImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > mediumImpact))
				{
					gui_gamemenu01.scoreTextValue += staticPointsLight;
					gui_gamemenu01.pointsTextValue = staticPointsLight;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					// RockImpactSFX replaces BodyImpactSFX for every rock tier.
					playerCamera.GetComponent<camera_player01>().RockImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= mediumImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > heavyImpact))
				{
					gui_gamemenu01.scoreTextValue += staticPointsMedium;
					gui_gamemenu01.pointsTextValue = staticPointsMedium;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().RockImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= heavyImpact))
			{
				// A rock hit above 15.0 adds 450, the same as a heavy static hit.
				gui_gamemenu01.scoreTextValue += staticPointsHeavy;
				gui_gamemenu01.pointsTextValue = staticPointsHeavy;
				guiCamera.GetComponent<gui_gamemenu01>().PointsText();
				guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
				playerCamera.GetComponent<camera_player01>().CameraShake();
				playerCamera.GetComponent<camera_player01>().RockImpactSFX();
				playerCamera.GetComponent<camera_player01>().HeavyImpactSFX();	
			}
			
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Dynamic obstacles use the doubled point values. For example, a hit at 13.0 is not at
		// most 12.5 and not above 15.0, so it adds 300 and shows 300.
		if(obstacleCollision.gameObject.tag == "dynamicObstacle")
		{
			if(!(obstacleCollision.relativeVelocity.magnitude <= lightImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > mediumImpact))
				{
					// Light dynamic tier: speed above 7.5 up to 12.5 adds 100.
					gui_gamemenu01.scoreTextValue += dynamicPointsLight;
					gui_gamemenu01.pointsTextValue = dynamicPointsLight;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= mediumImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > heavyImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsMedium;
					gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= heavyImpact))
			{
				gui_gamemenu01.scoreTextValue += dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				guiCamera.GetComponent<gui_gamemenu01>().PointsText();
				guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
				playerCamera.GetComponent<camera_player01>().CameraShake();
				playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				playerCamera.GetComponent<camera_player01>().HeavyImpactSFX();
			}
			
			// As with the other tags, this runs after scoring, so it cannot stop this block's tier
			// from being applied.
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Glass scores like dynamic obstacles but plays GlassImpactSFX instead of the body impact
		// sound.
		if(obstacleCollision.gameObject.tag == "glassObstacle")
		{
			if(!(obstacleCollision.relativeVelocity.magnitude <= lightImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > mediumImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsLight;
					gui_gamemenu01.pointsTextValue = dynamicPointsLight;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					// No BodyImpactSFX call in any glass tier; GlassImpactSFX is the only impact
					// sound here.
					playerCamera.GetComponent<camera_player01>().GlassImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= mediumImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > heavyImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsMedium;
					gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().GlassImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= heavyImpact))
			{
				gui_gamemenu01.scoreTextValue += dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				guiCamera.GetComponent<gui_gamemenu01>().PointsText();
				guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
				playerCamera.GetComponent<camera_player01>().CameraShake();
				playerCamera.GetComponent<camera_player01>().GlassImpactSFX();
				playerCamera.GetComponent<camera_player01>().HeavyImpactSFX();
			}
			
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Metal matches the dynamic block exactly in points and sounds; only the tag string
		// differs.
		if(obstacleCollision.gameObject.tag == "metalObstacle")
		{
			if(!(obstacleCollision.relativeVelocity.magnitude <= lightImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > mediumImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsLight;
					gui_gamemenu01.pointsTextValue = dynamicPointsLight;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= mediumImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > heavyImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsMedium;
					gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= heavyImpact))
			{
				gui_gamemenu01.scoreTextValue += dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				guiCamera.GetComponent<gui_gamemenu01>().PointsText();
				guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
				playerCamera.GetComponent<camera_player01>().CameraShake();
				playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				playerCamera.GetComponent<camera_player01>().HeavyImpactSFX();
			}
			
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Wood is likewise identical to the dynamic block apart from the tag.
		if(obstacleCollision.gameObject.tag == "woodObstacle")
		{
			if(!(obstacleCollision.relativeVelocity.magnitude <= lightImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > mediumImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsLight;
					gui_gamemenu01.pointsTextValue = dynamicPointsLight;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= mediumImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > heavyImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsMedium;
					gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= heavyImpact))
			{
				gui_gamemenu01.scoreTextValue += dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				guiCamera.GetComponent<gui_gamemenu01>().PointsText();
				guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
				playerCamera.GetComponent<camera_player01>().CameraShake();
				playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				playerCamera.GetComponent<camera_player01>().HeavyImpactSFX();
			}
			
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
		
		// Wires score like dynamic obstacles and play both BodyImpactSFX and WiresImpactSFX on
		// every tier.
		if(obstacleCollision.gameObject.tag == "wiresObstacle")
		{
			if(!(obstacleCollision.relativeVelocity.magnitude <= lightImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > mediumImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsLight;
					gui_gamemenu01.pointsTextValue = dynamicPointsLight;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
					// WiresImpactSFX is called after BodyImpactSFX in each wires tier.
					playerCamera.GetComponent<camera_player01>().WiresImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= mediumImpact))
			{
				if(!(obstacleCollision.relativeVelocity.magnitude > heavyImpact))
				{
					gui_gamemenu01.scoreTextValue += dynamicPointsMedium;
					gui_gamemenu01.pointsTextValue = dynamicPointsMedium;
					guiCamera.GetComponent<gui_gamemenu01>().PointsText();
					guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
					playerCamera.GetComponent<camera_player01>().CameraShake();
					playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
					playerCamera.GetComponent<camera_player01>().WiresImpactSFX();
				}
			}
			
			if(!(obstacleCollision.relativeVelocity.magnitude <= heavyImpact))
			{
				gui_gamemenu01.scoreTextValue += dynamicPointsHeavy;
				gui_gamemenu01.pointsTextValue = dynamicPointsHeavy;
				guiCamera.GetComponent<gui_gamemenu01>().PointsText();
				guiCamera.GetComponent<gui_gamemenu01>().ScoreText();
				playerCamera.GetComponent<camera_player01>().CameraShake();
				playerCamera.GetComponent<camera_player01>().BodyImpactSFX();
				playerCamera.GetComponent<camera_player01>().WiresImpactSFX();
				// A heavy wires hit makes four sound calls: body, wires, then heavy.
				playerCamera.GetComponent<camera_player01>().HeavyImpactSFX();
			}
			
			// After this, the tag is "nullObstacle", which ends the run of tag checks for this
			// collision.
			obstacleCollision.gameObject.tag = "nullObstacle";
			obstacleCollision.gameObject.layer = 12;
		}
	}
	
	/// <summary>
	/// Handles the level end when the player's collider enters a trigger tagged "shaftFloor". Any
	/// other trigger tag is ignored.
	/// </summary>
	public void OnTriggerEnter(Collider floorTrigger)
	{
		if(floorTrigger.gameObject.tag == "shaftFloor")
		{
			// The shared score flag is cleared before FinalScore is requested, so both static
			// flags on gui_gamemenu01 change as the level ends.
			gui_gamemenu01.scoreSwitch = false;
			playerCamera.GetComponent<camera_player01>().EndLevelSFX();
			// The final score is taken from whatever scoreTextValue holds after all collision
			// points are added.
			guiCamera.GetComponent<gui_gamemenu01>().FinalScore();
			gui_gamemenu01.gameMenuState = false;
			// Retagging the floor means a second entry into the same trigger does not repeat the
			// end-of-level sound and final score.
			floorTrigger.gameObject.tag = "nullObstacle";
			floorTrigger.gameObject.layer = 12;
		}
	}
}
