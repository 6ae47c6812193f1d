// Stand-in for UnityEngine.Object: the base of every GameObject and component, with Instantiate.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Copies the GameObject with its children and components under parent. A copied
        /// component's field that pointed into the original points at the matching copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = Copy(original, copies);
            foreach (Component item in copies.Values.OfType<Component>())
            {
                for (System.Type type = item.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(item);
                        if (value != null && copies.TryGetValue(value, out object matching))
                        {
                            field.SetValue(item, matching);
                        }
                    }
                }
            }
            copy.transform.parent = parent;
            return copy;
        }

        private static GameObject Copy(GameObject original, Dictionary<object, object> copies)
        {
            // Every copy keeps its original's name, while Unity adds "(Clone)" to the name of the
            // top object.
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.GetComponents<Component>())
            {
                if (!(component is Transform))
                {
                    Component clone = (Component)component.MemberwiseClone();
                    copy.Attach(clone);
                    copies[component] = clone;
                }
            }
            for (int i = 0; i < original.transform.childCount; i++)
            {
                Copy(original.transform.GetChild(i).gameObject, copies).transform.parent = copy.transform;
            }
            return copy;
        }
    }
}
