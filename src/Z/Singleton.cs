using UnityEngine;

namespace Z
{
    /// <summary>
    /// A component of which the scene holds one: Instance finds it in the scene or makes a GameObject
    /// with it. When the component wakes it becomes the instance, then Init runs once.
    /// </summary>
    public class Singleton<T> : MonoBehaviour where T : Singleton<T>
    {
        static T _instance;
        bool _initialized;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType(typeof(T)) as T;
                    if (_instance == null)
                        new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return _instance;
            }
        }

        protected virtual void Awake()
        {
            _instance = (T)this;
            if (!_initialized)
            {
                _initialized = true;
                Init();
            }
        }

        protected virtual void Init()
        {
        }
    }
}
