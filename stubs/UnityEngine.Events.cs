// Stand-in for Unity's UnityEngine.Events: an event that calls its listeners in the order they
// were added; one added while it fires runs from the next call, as in Unity.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            this.listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction listener in this.listeners.ToArray())
            {
                listener();
            }
        }
    }
}
