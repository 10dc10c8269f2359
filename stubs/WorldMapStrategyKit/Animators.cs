// Stand-in for the World Map Strategy Kit asset (WorldMapStrategyKit): units moved on the map,
// line markers, marker blinking and the demo colour picker and GUI scaler. Nothing is shown; a
// move ends on the next frame, when its OnMove and OnMoveEnd are raised.
using System;
using UnityEngine;

namespace WorldMapStrategyKit
{
    public class GameObjectAnimator : MonoBehaviour
    {
        public int type;
        public TERRAIN_CAPABILITY terrainCapability;
        public EASE_TYPE easeType;
        public bool autoScale = true, autoRotation, follow;
        public float pivotY, rotationSpeed, arcMultiplier;
        public Vector2 currentMap2DLocation;
        public event Action<GameObjectAnimator> OnMove, OnMoveEnd, OnKilled;
        Vector2? destination;

        public void MoveTo(Vector2 destination, float duration, DURATION_TYPE durationType = DURATION_TYPE.Step)
        {
            if (duration <= 0) currentMap2DLocation = destination;
            this.destination = destination;
        }

        void Update()
        {
            if (destination == null) return;
            currentMap2DLocation = destination.Value;
            destination = null;
            OnMove?.Invoke(this);
            OnMoveEnd?.Invoke(this);
        }

        void OnDestroy() => OnKilled?.Invoke(this);
    }

    public static class GameObjectAnimatorExtensions
    {
        public static GameObjectAnimator WMSK_MoveTo(this GameObject o, Vector2 destination, float duration, DURATION_TYPE durationType = DURATION_TYPE.Step)
        {
            GameObjectAnimator a = o.GetComponent<GameObjectAnimator>();
            if (a == null) a = o.AddComponent<GameObjectAnimator>();
            a.MoveTo(destination, duration, durationType);
            return a;
        }

        public static GameObjectAnimator WMSK_MoveTo(this GameObject o, float x, float y) => o.WMSK_MoveTo(new Vector2(x, y), 0);
        public static GameObjectAnimator WMSK_MoveTo(this GameObject o, Vector2 destination, bool scaleToMap, float altitude) => o.WMSK_MoveTo(destination, 0);

        // The bullet flies from the unit to the destination.
        public static GameObjectAnimator WMSK_Fire(this GameObject o, GameObject bullet, Vector3 startOffset, Vector2 destination, float arcHeight, float duration)
        {
            GameObjectAnimator unit = o.GetComponent<GameObjectAnimator>();
            GameObjectAnimator a = bullet.WMSK_MoveTo(unit == null ? destination : unit.currentMap2DLocation, 0);
            a.MoveTo(destination, duration);
            return a;
        }
    }

    public class LineMarkerAnimator
    {
        public float dashInterval, dashAnimationDuration, drawingDuration, autoFadeAfter;
    }

    public static class MarkerBlinker
    {
        // The marker is removed after the blinking when asked to.
        public static void AddTo(GameObject marker, float duration, float speed, float stayVisibleAfter, bool destroyAtEnd)
        {
            if (destroyAtEnd) UnityEngine.Object.Destroy(marker, duration);
        }
    }

    public class ColorPicker : MonoBehaviour
    {
        public bool showPicker;
        public Color setColor = Color.white;
    }

    public static class GUIResizer
    {
        public static void Init(int referenceWidth, int referenceHeight) { }
        public static void AutoResize() { }
    }
}

// bolge.cs imports this namespace but uses nothing from it.
namespace WorldMapStrategyKit.Examples
{
    static class Placeholder { }
}
