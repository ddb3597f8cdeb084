// Stand-in for Unity's UI Button: its image is the Image on the same object.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;

        public Image image => GetComponent<Image>();
    }
}
