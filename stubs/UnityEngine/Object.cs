// Stand-in for the Unity engine: UnityEngine.Object, with only what the game's scripts call.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // The effect prefabs hold no components, so a copy is a new object of the same name and tag.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = ((GameObject)original).tag;
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj is Component component) component.gameObject.components.Remove(component);
            else Engine.objects.Remove((GameObject)obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }
}
