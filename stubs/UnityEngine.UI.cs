// Stand-in for Unity's UnityEngine.UI Image: it only holds the sprite it shows; nothing renders.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Image : UIBehaviour
    {
        public Sprite sprite;
    }
}
