// Stand-in for Unity's UI package (UnityEngine.UI): the fields of Text, Image and Button that the
// scripts set and read, with nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Sprite overrideSprite;
        public float fillAmount = 1;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
