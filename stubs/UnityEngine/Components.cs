// A plain stand-in for the game engine's API, not the engine: scene objects and their components,
// with only the members that the weather script, the example and the tests use.

using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// This writes straight to standard output, whereas Unity's print sends the message to its
        /// log through Debug.Log.
        /// </summary>
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();
        public string name;
        public bool active = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// This only creates and attaches the component. Unity also runs Awake and OnEnable on an
        /// added MonoBehaviour, which this stub never calls.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Transform : Component
    {
        public Quaternion rotation = Quaternion.identity;
    }

    public class Renderer : Component
    {
        private Material ownMaterial;
        public bool enabled = true;
        public Material sharedMaterial;

        /// <summary>
        /// Gives this renderer its own copy of the shared material on first access. The copy then
        /// stands as sharedMaterial too, until another material is assigned there.
        /// </summary>
        public Material material
        {
            get
            {
                if (ownMaterial != sharedMaterial)
                {
                    ownMaterial = new Material(sharedMaterial);
                    sharedMaterial = ownMaterial;
                }

                return ownMaterial;
            }
        }
    }

    public class Material
    {
        private readonly Dictionary<string, Color> namedColors = new Dictionary<string, Color>();
        public Color color = Color.white;
        public Vector2 mainTextureOffset;

        public Material()
        {
        }

        public Material(Material source)
        {
            color = source.color;
            mainTextureOffset = source.mainTextureOffset;
            namedColors = new Dictionary<string, Color>(source.namedColors);
        }

        public void SetColor(string name, Color value)
        {
            namedColors[name] = value;
        }

        public Color GetColor(string name)
        {
            Color value;
            namedColors.TryGetValue(name, out value);
            return value;
        }
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;
    }

    public class Light : Behaviour
    {
        public float intensity;
        public Color color;
    }

    public class ParticleEmitter : Component
    {
        public float minEmission;
        public float maxEmission;
    }

    public class AudioSource : Behaviour
    {
        private float level;

        /// <summary>
        /// Held within 0..1, as the engine holds it.
        /// </summary>
        public float volume
        {
            get { return level; }
            set { level = Math.Clamp(value, 0f, 1f); }
        }
    }
}
