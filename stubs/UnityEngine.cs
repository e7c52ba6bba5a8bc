// Stand-in for the Unity engine and a TextMeshPro label: plain objects, no rendering.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class GameObject {
        internal readonly List<Component> components = new();
        public Transform transform => field ??= AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            component.SendMessage("Awake");
            return component;
        }
    }

    public class Component {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only this component's non-public method is called, while Unity's SendMessage reaches
        /// every script on the object.
        /// </summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component {
        readonly List<Transform> children = new();
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Unlike Unity, this never detaches the transform from a previous parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public record struct Color(float r, float g, float b, float a) {
        public static Color white => new(1, 1, 1, 1);
        public static Color grey => new(.5f, .5f, .5f, 1);
    }
}

namespace TMPro {
    public class TextMeshProUGUI {
        public string text { get; set; }
        public UnityEngine.Color color { get; set; }
    }
}
