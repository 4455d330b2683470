/*
 * Counts seconds for the whole game and for the current scene by adding each frame's deltaTime in
 * Update. The scene counter goes back to zero when Unity reports an active scene change, and that
 * event is attached in OnEnable and removed in OnDisable.
 */
using UnityEngine;


namespace Z
{
    public class AnalyticsFireBase : MonoBehaviour
    {

        /// <summary>
        /// Both timers only grow while the component is enabled, because Update is not called on a
        /// disabled component.
        /// </summary>
        private float m_GameSessionTime = 0;
        private float m_SceneSessionTime = 0;

        public AnalyticsFireBase()
        {
        }

        private void OnEnable()
        {
            // Register for scene change events
            UnityEngine.SceneManagement.SceneManager.activeSceneChanged += ActiveSceneIsChanged;
        }

        private void OnDisable()
        {
            // Unregister for scene change events
            UnityEngine.SceneManagement.SceneManager.activeSceneChanged -= ActiveSceneIsChanged;
        }


        void OnApplicationQuit()
        {
        }


        // Called when active scene is changed
        void ActiveSceneIsChanged(UnityEngine.SceneManagement.Scene previous, UnityEngine.SceneManagement.Scene active)
        {
            print(string.Format("Scene1 {0} , Scene2 {1}", previous.name, active.name));
            // Only the scene timer is reset, and the game timer keeps counting.
            m_SceneSessionTime = 0;
        }

        private void Update()
        {
            // Time.deltaTime follows Time.timeScale, so both timers stop while timeScale is zero.
            m_GameSessionTime += Time.deltaTime;
            m_SceneSessionTime += Time.deltaTime;
        }
    }
}
