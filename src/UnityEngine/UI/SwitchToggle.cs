/*
 * Flips an on/off state on each pointer click, shows the matching sprite on an Image, then fires
 * the event for the new state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Image))]
    public class SwitchToggle : UIBehaviour, IPointerClickHandler
    {
        public Sprite OffSprite;
        public Sprite OnSprite;
        public Image graphic;
        public UnityEvent OnEnabled;
        public UnityEvent OnDisabled;
        /// <summary>
        /// Saved with the object but hidden in the Inspector, so edits go through IsOn, which also
        /// refreshes the sprite.
        /// </summary>
        [HideInInspector]
        [SerializeField]
        private bool isOn;

        public bool IsOn
        {
            get
            {
                return this.isOn;
            }
            set
            {
                this.isOn = value;
                // If no Image was assigned, it falls back to the one RequireComponent puts on this
                // object.
                if (this.graphic == null)
                {
                    this.graphic = GetComponent<Image>();
                }
                this.graphic.sprite = this.isOn ? this.OnSprite : this.OffSprite;
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // The state flips before either event fires, so listeners read the new value.
            this.IsOn = !this.IsOn;
            if (this.IsOn)
            {
                this.OnEnabled.Invoke();
            }
            else
            {
                this.OnDisabled.Invoke();
            }
        }
    }
}
