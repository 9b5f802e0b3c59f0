/*
 * Scores this object's collisions with tagged obstacles and ends the level when it enters a floor
 * trigger. Start finds two tagged camera objects. OnCollisionEnter sorts the impact speed into one
 * of three bands. It adds that band's points to the static score fields on gui_gamemenu01, has
 * that component redraw its point and score text, and has camera_player01 shake the view and play
 * the sounds for the material. Each obstacle is then retagged, so later hits with it match no
 * branch. Start must have run, and found both objects, before any scored collision or floor
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class character_slenderman01 : MonoBehaviour
{
    /// <summary>
    /// Set only in Start by tag lookup. Every scored hit and the floor trigger fetch
    /// camera_player01 from this object again for the shake and sound calls, so the object must
    /// carry that component.
    /// </summary>
    private GameObject playerCamera;
    
    /// <summary>
    /// Set only in Start by tag lookup. The gui_gamemenu01 component on this object supplies
    /// PointsText, ScoreText and FinalScore, so the object must carry that component.
    /// </summary>
    private GameObject guiCamera;
    
    /// <summary>
    /// Points for the staticObstacle and rockObstacle tags. Each band is worth three times the band
    /// below it: 50, 150 and 450.
    /// </summary>
    private int staticPointsLight;
    
    private int staticPointsMedium;
    
    private int staticPointsHeavy;
    
    /// <summary>
    /// Points for the dynamicObstacle, glassObstacle, metalObstacle, woodObstacle and wiresObstacle
    /// tags. At every band they are twice the static points: 100, 300 and 900.
    /// </summary>
    private int dynamicPointsLight;
    
    private int dynamicPointsMedium;
    
    private int dynamicPointsHeavy;
    
    /// <summary>
    /// Upper edges of the speed bands, compared with the magnitude of the collision's relative
    /// velocity. Light is above 7.5 up to 12.5, medium is above 12.5 up to 15, and heavy is
    /// anything above 15.
    /// </summary>
    private float lightImpact;
    
    private float mediumImpact;
    
    private float heavyImpact;
    
    /// <summary>
    /// Every tuning value is assigned here. These are private fields without SerializeField, so
    /// Unity does not show them in the Inspector and these literals are the values used at runtime.
    /// </summary>
    public character_slenderman01()
    {
        this.staticPointsLight = 50;
        this.staticPointsMedium = 150;
        this.staticPointsHeavy = 450;
        this.dynamicPointsLight = 100;
        this.dynamicPointsMedium = 300;
        this.dynamicPointsHeavy = 900;
        this.lightImpact = 7.5f;
        this.mediumImpact = 12.5f;
        this.heavyImpact = 15;
    }
    
    /// <summary>
    /// Runs once before the first frame. If no active object carries one of the tags, FindWithTag
    /// gives null, and the first collision that scores throws when it calls GetComponent on that
    /// field.
    /// </summary>
    public virtual void Start()
    {
        this.playerCamera = GameObject.FindWithTag("playerCamera");
        this.guiCamera = GameObject.FindWithTag("guiCamera");
    }
    
    /// <summary>
    /// Unity calls this when a collision begins. The method checks the obstacle's tag against seven
    /// names in turn. For a match, the relative speed picks at most one band, and that band awards
    /// points, updates the GUI, shakes the camera and plays sounds.
    /// </summary>
    public virtual void OnCollisionEnter(Collision obstacleCollision)
    {
        if ((obstacleCollision.gameObject.tag == "staticObstacle"))
        {
            // A speed of 7.5 or less fails this check and the next two, so no points are given.
            // The obstacle is still retagged below, so that soft touch uses it up.
            if ((obstacleCollision.relativeVelocity.magnitude > this.lightImpact))
            {
                // The upper edge is inclusive. A speed of exactly 12.5 scores as light (50 here),
                // not medium.
                if ((obstacleCollision.relativeVelocity.magnitude <= this.mediumImpact))
                {
                    // The running total is a static field on gui_gamemenu01, so all instances of
                    // this script add to the same score.
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.staticPointsLight);
                    // This value is replaced, not added to. It holds only the latest award, which
                    // is then shown by PointsText.
                    gui_gamemenu01.pointsTextValue = this.staticPointsLight;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                }
            }
            // These are separate ifs, not else-ifs, but the bands do not overlap, so only one of
            // them can run. For example, a speed of 13 fails the light check (13 > 12.5), passes
            // this one (13 <= 15) and adds 150.
            if ((obstacleCollision.relativeVelocity.magnitude > this.mediumImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.heavyImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.staticPointsMedium);
                    gui_gamemenu01.pointsTextValue = this.staticPointsMedium;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                }
            }
            // The heavy band has no upper limit. Besides the shake and body sound, it also calls
            // HeavyImpactSFX.
            if ((obstacleCollision.relativeVelocity.magnitude > this.heavyImpact))
            {
                gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.staticPointsHeavy);
                gui_gamemenu01.pointsTextValue = this.staticPointsHeavy;
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).HeavyImpactSFX();
            }
            // "nullObstacle" matches none of the seven tag checks. A later collision with this
            // obstacle, however fast, does nothing, so each obstacle scores at most once.
            obstacleCollision.gameObject.tag = "nullObstacle";
            // The layer change goes with the retag. The floor trigger does the same to its object.
            obstacleCollision.gameObject.layer = 12;
        }
        // Rock obstacles score like static ones, but every band plays RockImpactSFX where the
        // static branch plays BodyImpactSFX.
        if ((obstacleCollision.gameObject.tag == "rockObstacle"))
        {
            // Same banding as the staticObstacle branch: above 7.5 up to 12.5 gives 50 points.
            if ((obstacleCollision.relativeVelocity.magnitude > this.lightImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.mediumImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.staticPointsLight);
                    gui_gamemenu01.pointsTextValue = this.staticPointsLight;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).RockImpactSFX();
                }
            }
            if ((obstacleCollision.relativeVelocity.magnitude > this.mediumImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.heavyImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.staticPointsMedium);
                    gui_gamemenu01.pointsTextValue = this.staticPointsMedium;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).RockImpactSFX();
                }
            }
            // A speed above 15 gives 450, with both the rock sound and the heavy sound.
            if ((obstacleCollision.relativeVelocity.magnitude > this.heavyImpact))
            {
                gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.staticPointsHeavy);
                gui_gamemenu01.pointsTextValue = this.staticPointsHeavy;
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).RockImpactSFX();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).HeavyImpactSFX();
            }
            // The rock obstacle is retired the same way, whatever band it hit or missed.
            obstacleCollision.gameObject.tag = "nullObstacle";
            obstacleCollision.gameObject.layer = 12;
        }
        // Dynamic obstacles use the doubled points. For example, a relative speed of 20 passes
        // only the heavy check and adds 900.
        if ((obstacleCollision.gameObject.tag == "dynamicObstacle"))
        {
            // Light band for dynamic obstacles: above 7.5 up to 12.5 adds 100.
            if ((obstacleCollision.relativeVelocity.magnitude > this.lightImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.mediumImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsLight);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsLight;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                }
            }
            // Medium band for dynamic obstacles: above 12.5 up to 15 adds 300.
            if ((obstacleCollision.relativeVelocity.magnitude > this.mediumImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.heavyImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsMedium);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsMedium;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                }
            }
            if ((obstacleCollision.relativeVelocity.magnitude > this.heavyImpact))
            {
                gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsHeavy);
                gui_gamemenu01.pointsTextValue = this.dynamicPointsHeavy;
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).HeavyImpactSFX();
            }
            // The dynamic obstacle is retired so it cannot score again.
            obstacleCollision.gameObject.tag = "nullObstacle";
            obstacleCollision.gameObject.layer = 12;
        }
        // Glass scores with the dynamic points, but plays GlassImpactSFX where other tags play
        // BodyImpactSFX.
        if ((obstacleCollision.gameObject.tag == "glassObstacle"))
        {
            if ((obstacleCollision.relativeVelocity.magnitude > this.lightImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.mediumImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsLight);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsLight;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).GlassImpactSFX();
                }
            }
            if ((obstacleCollision.relativeVelocity.magnitude > this.mediumImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.heavyImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsMedium);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsMedium;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).GlassImpactSFX();
                }
            }
            // Heavy glass hits add 900 and play both the glass sound and the heavy sound.
            if ((obstacleCollision.relativeVelocity.magnitude > this.heavyImpact))
            {
                gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsHeavy);
                gui_gamemenu01.pointsTextValue = this.dynamicPointsHeavy;
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).GlassImpactSFX();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).HeavyImpactSFX();
            }
            // The glass obstacle is retired after any contact, even a contact that scored nothing.
            obstacleCollision.gameObject.tag = "nullObstacle";
            obstacleCollision.gameObject.layer = 12;
        }
        // Metal behaves exactly like dynamicObstacle: dynamic points with the body sound.
        if ((obstacleCollision.gameObject.tag == "metalObstacle"))
        {
            if ((obstacleCollision.relativeVelocity.magnitude > this.lightImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.mediumImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsLight);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsLight;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                }
            }
            if ((obstacleCollision.relativeVelocity.magnitude > this.mediumImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.heavyImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsMedium);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsMedium;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                }
            }
            if ((obstacleCollision.relativeVelocity.magnitude > this.heavyImpact))
            {
                gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsHeavy);
                gui_gamemenu01.pointsTextValue = this.dynamicPointsHeavy;
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).HeavyImpactSFX();
            }
            // The metal obstacle is retired after its first contact.
            obstacleCollision.gameObject.tag = "nullObstacle";
            obstacleCollision.gameObject.layer = 12;
        }
        // Wood also matches the dynamicObstacle branch in points and sounds.
        if ((obstacleCollision.gameObject.tag == "woodObstacle"))
        {
            if ((obstacleCollision.relativeVelocity.magnitude > this.lightImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.mediumImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsLight);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsLight;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                }
            }
            if ((obstacleCollision.relativeVelocity.magnitude > this.mediumImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.heavyImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsMedium);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsMedium;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                }
            }
            if ((obstacleCollision.relativeVelocity.magnitude > this.heavyImpact))
            {
                gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsHeavy);
                gui_gamemenu01.pointsTextValue = this.dynamicPointsHeavy;
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).HeavyImpactSFX();
            }
            // The wood obstacle is retired after its first contact.
            obstacleCollision.gameObject.tag = "nullObstacle";
            obstacleCollision.gameObject.layer = 12;
        }
        // Wires use the dynamic points and are the only tag that plays two material sounds per
        // hit: BodyImpactSFX, then WiresImpactSFX.
        if ((obstacleCollision.gameObject.tag == "wiresObstacle"))
        {
            if ((obstacleCollision.relativeVelocity.magnitude > this.lightImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.mediumImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsLight);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsLight;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).WiresImpactSFX();
                }
            }
            if ((obstacleCollision.relativeVelocity.magnitude > this.mediumImpact))
            {
                if ((obstacleCollision.relativeVelocity.magnitude <= this.heavyImpact))
                {
                    gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsMedium);
                    gui_gamemenu01.pointsTextValue = this.dynamicPointsMedium;
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                    (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                    (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).WiresImpactSFX();
                }
            }
            // A heavy wires hit makes three sound calls after the shake: body, wires, then heavy.
            if ((obstacleCollision.relativeVelocity.magnitude > this.heavyImpact))
            {
                gui_gamemenu01.scoreTextValue = (gui_gamemenu01.scoreTextValue + this.dynamicPointsHeavy);
                gui_gamemenu01.pointsTextValue = this.dynamicPointsHeavy;
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).PointsText();
                (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).ScoreText();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).CameraShake();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).BodyImpactSFX();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).WiresImpactSFX();
                (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).HeavyImpactSFX();
            }
            // The wires obstacle is retired like the others, ending the chain of tag checks for
            // this contact.
            obstacleCollision.gameObject.tag = "nullObstacle";
            obstacleCollision.gameObject.layer = 12;
        }
    }
    
    /// <summary>
    /// Unity calls this when this object's collider enters a trigger collider. Only a trigger
    /// tagged shaftFloor has any effect here, and it ends the scoring.
    /// </summary>
    public virtual void OnTriggerEnter(Collider floorTrigger)
    {
        if ((floorTrigger.gameObject.tag == "shaftFloor"))
        {
            // The static score switch is cleared before the end sound and FinalScore run, so they
            // run with scoring already off.
            gui_gamemenu01.scoreSwitch = false;
            (((camera_player01)(this.playerCamera.GetComponent(typeof(camera_player01))))).EndLevelSFX();
            (((gui_gamemenu01)(this.guiCamera.GetComponent(typeof(gui_gamemenu01))))).FinalScore();
            // The game menu state flag is cleared after the final score call.
            gui_gamemenu01.gameMenuState = false;
            // The floor is retagged so a second entry into the same trigger does not end the level
            // again. "nullObstacle" also matches none of the collision tag checks.
            floorTrigger.gameObject.tag = "nullObstacle";
            floorTrigger.gameObject.layer = 12;
        }
    }
}
