// Stand-in for Unity's UI package (UnityEngine.UI), part of the Unity host that is not rebuilt here:
// only the members that CameraScript and the example call, behaving as Unity does for them.
using System;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            event Action listeners;

            public void AddListener(Action call) => listeners += call;

            public void Invoke() => listeners?.Invoke();
        }
    }

    public class Slider : MonoBehaviour
    {
        float currentValue, currentMax = 1;
        /// <summary>
        /// Unlike Unity, setting minValue here does not clamp value again.
        /// </summary>
        public float minValue;

        public float maxValue
        {
            get => currentMax;
            set { currentMax = value; this.value = currentValue; }
        }

        public float value
        {
            get => currentValue;
            set => currentValue = Math.Max(minValue, Math.Min(currentMax, value));
        }
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
