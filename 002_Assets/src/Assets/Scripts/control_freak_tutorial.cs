using UnityEngine;

[System.Serializable]
public class control_freak_tutorial : MonoBehaviour {
	
	// Assign these in the inspector.
	// Or find them on the scene and assign them through script.
	public TouchController ctrl;
	/// <summary>
	/// Stick indices and zone indices are looked up in separate lists, so STICK_WALK and ZONE_FIRE
	/// can both be 0. These are static and writable, and Awake reads them only once.
	/// </summary>
	static public int STICK_WALK = 0; // The walk stick index.
	static public int ZONE_FIRE = 0; // The fire zone index.
	static public int ZONE_ZOOM = 1;
	static public int ZONE_RELOAD= 2;
	static public int ZONE_AIMSCREEN= 3;
	static public int ZONE_PAUSE= 4;

    // For easy tweaking.
    public TouchStick walkStick;
    public TouchZone fireZone;
	public TouchZone zoomZone;
	public TouchZone reloadZone;
	public TouchZone aimscreenZone;
	public TouchZone pauseZone;
	/// <summary>
	/// ctrl is used here without a null check, so it must be assigned before Awake runs. Update's
	/// null check does not protect this step.
	/// </summary>
	public void Awake () {
        // Get the stick and zone.
        walkStick = ctrl.GetStick( STICK_WALK );
        // Zone indices 0 to 4 must match the order of the zones on the controller. If that order
        // changes, each field silently gets a different zone.
        fireZone = ctrl.GetZone( ZONE_FIRE );
		zoomZone = ctrl.GetZone( ZONE_ZOOM );
		reloadZone = ctrl.GetZone( ZONE_RELOAD );
		aimscreenZone = ctrl.GetZone( ZONE_AIMSCREEN );
		pauseZone = ctrl.GetZone( ZONE_PAUSE );
    }
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Still there?
        if( ctrl != null )
        {

            // Word to the zone.
            if (fireZone.UniPressed())
            {
				// How long the zone of touch has been pressed?
				float duration = fireZone.GetMultiTouchDuration();
				
				// The position of the touch in pixels, starts from the top-left corner.
				Vector2 pos = fireZone.GetMultiPos();
				
				// How many pixels it traveled since the last frame.
				Vector2 deltaPixels = fireZone.GetMultiDragDelta();
				
				// The difference between the delta pixels and the last frame delta pixels.
				Vector2 deltaPixDelta = fireZone.GetMultiDragDelta(true);
            }

            // Did the released zone just release?
            if (fireZone.JustUniReleased())
            {
				// Positions in pixel screen coordinates.
				Vector2 startPos = fireZone.GetReleasedUniStartPos();
				Vector2 endPos   = fireZone.GetReleasedUniEndPos();

				// Which portion of the zone area the start and end are, 2x2 box.
				int portA = TouchZone.GetBoxPortion( 2, 2, fireZone.GetReleasedUniStartPos( TouchCoordSys.PosOne ) );
				// The same release is read a second time in PosOne coordinates, which is what the
				// 2x2 portion lookup takes. The pixel positions above are a separate reading.
				int portB = TouchZone.GetBoxPortion( 2, 2, fireZone.GetReleasedUniEndPos  ( TouchCoordSys.PosOne ) );

				// The velocity of the release relative to the screen (Not relative to the touch area!).
				Vector2 vel = fireZone.GetReleasedUniDragVel();
				
				// The drag distance.
				Vector2 dragVec = fireZone.GetReleasedUniDragVec();
            }
			
			
			if (zoomZone.UniPressed())
			{
				// How long the zone of touch has been pressed?
				float duration = zoomZone.GetMultiTouchDuration();
				
				// The position of the touch in pixels, starts from the top-left corner.
				Vector2 pos = zoomZone.GetMultiPos();
				
				// How many pixels it traveled since the last frame.
				Vector2 deltaPixels = zoomZone.GetMultiDragDelta();
				
				// The difference between the delta pixels and the last frame delta pixels.
				Vector2 deltaPixDelta = zoomZone.GetMultiDragDelta(true);
			}
			
			// Did the released zone just release?
			if (zoomZone.JustUniReleased())
			{
				// Positions in pixel screen coordinates.
				Vector2 startPos = zoomZone.GetReleasedUniStartPos();
				Vector2 endPos   = zoomZone.GetReleasedUniEndPos();
				
				// Which portion of the zone area the start and end are, 2x2 box.
				int portA = TouchZone.GetBoxPortion( 2, 2, zoomZone.GetReleasedUniStartPos( TouchCoordSys.PosOne ) );
				int portB = TouchZone.GetBoxPortion( 2, 2, zoomZone.GetReleasedUniEndPos  ( TouchCoordSys.PosOne ) );
				
				// The velocity of the release relative to the screen (Not relative to the touch area!).
				Vector2 vel = zoomZone.GetReleasedUniDragVel();
				
				// The drag distance.
				Vector2 dragVec = zoomZone.GetReleasedUniDragVec();
			}

			
			if (reloadZone.UniPressed())
			{
				// How long the zone of touch has been pressed?
				float duration = reloadZone.GetMultiTouchDuration();
				
				// The position of the touch in pixels, starts from the top-left corner.
				Vector2 pos = reloadZone.GetMultiPos();
				
				// How many pixels it traveled since the last frame.
				Vector2 deltaPixels = reloadZone.GetMultiDragDelta();
				
				// The difference between the delta pixels and the last frame delta pixels.
				Vector2 deltaPixDelta = reloadZone.GetMultiDragDelta(true);
			}
			
			// Did the released zone just release?
			if (reloadZone.JustUniReleased())
			{
				// Positions in pixel screen coordinates.
				Vector2 startPos = reloadZone.GetReleasedUniStartPos();
				Vector2 endPos   = reloadZone.GetReleasedUniEndPos();
				
				// Which portion of the zone area the start and end are, 2x2 box.
				int portA = TouchZone.GetBoxPortion( 2, 2, reloadZone.GetReleasedUniStartPos( TouchCoordSys.PosOne ) );
				int portB = TouchZone.GetBoxPortion( 2, 2, reloadZone.GetReleasedUniEndPos  ( TouchCoordSys.PosOne ) );
				
				// The velocity of the release relative to the screen (Not relative to the touch area!).
				Vector2 vel = reloadZone.GetReleasedUniDragVel();
				
				// The drag distance.
				Vector2 dragVec = reloadZone.GetReleasedUniDragVec();
			}
			
			
			if (aimscreenZone.UniPressed())
			{
				// How long the zone of touch has been pressed?
				float duration = aimscreenZone.GetMultiTouchDuration();
				
				// The position of the touch in pixels, starts from the top-left corner.
				Vector2 pos = aimscreenZone.GetMultiPos();
				
				// How many pixels it traveled since the last frame.
				Vector2 deltaPixels = aimscreenZone.GetMultiDragDelta();
				
				// The difference between the delta pixels and the last frame delta pixels.
				Vector2 deltaPixDelta = aimscreenZone.GetMultiDragDelta(true);
			}
			
			// Did the released zone just release?
			if (aimscreenZone.JustUniReleased())
			{
				// Positions in pixel screen coordinates.
				Vector2 startPos = aimscreenZone.GetReleasedUniStartPos();
				Vector2 endPos   = aimscreenZone.GetReleasedUniEndPos();
				
				// Which portion of the zone area the start and end are, 2x2 box.
				int portA = TouchZone.GetBoxPortion( 2, 2, aimscreenZone.GetReleasedUniStartPos( TouchCoordSys.PosOne ) );
				int portB = TouchZone.GetBoxPortion( 2, 2, aimscreenZone.GetReleasedUniEndPos  ( TouchCoordSys.PosOne ) );
				
				// The velocity of the release relative to the screen (Not relative to the touch area!).
				Vector2 vel = aimscreenZone.GetReleasedUniDragVel();
				
				// The drag distance.
				Vector2 dragVec = aimscreenZone.GetReleasedUniDragVec();
			}

			
			if (pauseZone.UniPressed())
			{
				// How long the zone of touch has been pressed?
				float duration = pauseZone.GetMultiTouchDuration();
				
				// The position of the touch in pixels, starts from the top-left corner.
				Vector2 pos = pauseZone.GetMultiPos();
				
				// How many pixels it traveled since the last frame.
				Vector2 deltaPixels = pauseZone.GetMultiDragDelta();
				
				// The difference between the delta pixels and the last frame delta pixels.
				Vector2 deltaPixDelta = pauseZone.GetMultiDragDelta(true);
			}
			
			// Did the released zone just release?
			if (pauseZone.JustUniReleased())
			{
				// Positions in pixel screen coordinates.
				Vector2 startPos = pauseZone.GetReleasedUniStartPos();
				Vector2 endPos   = pauseZone.GetReleasedUniEndPos();
				
				// Which portion of the zone area the start and end are, 2x2 box.
				int portA = TouchZone.GetBoxPortion( 2, 2, pauseZone.GetReleasedUniStartPos( TouchCoordSys.PosOne ) );
				int portB = TouchZone.GetBoxPortion( 2, 2, pauseZone.GetReleasedUniEndPos  ( TouchCoordSys.PosOne ) );
				
				// The velocity of the release relative to the screen (Not relative to the touch area!).
				Vector2 vel = pauseZone.GetReleasedUniDragVel();
				
				// The drag distance.
				Vector2 dragVec = pauseZone.GetReleasedUniDragVec();
			}

			// These are copied from Stuff every frame, so a flag change shows on the next Update.
			// Only the stick and three zones follow Stuff; the aim screen and pause zones keep
			// whatever disableGui they already have.
			walkStick.disableGui = Stuff.turn_off_stick;
			fireZone.disableGui = Stuff.turn_off_fire;
			reloadZone.disableGui = Stuff.turn_off_reload;
			zoomZone.disableGui = Stuff.turn_off_zoom;
        }
	}

	void OnGUI ()
	{
        // Still there?
        if( ctrl != null )
        {
        }
	}
}
