/*
 * Starts a car animation after a delay by firing one trigger picked at random from a numbered set,
 * CarWay1 to CarWay5 by default. Stop and disabling cancel a play still waiting.
 */
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    [RequireComponent(typeof(Animator))]
    public class MainSceneCarItem : TordeZo.BaseMono
    {
        public string triggerPrefix = "CarWay";
        public int triggerSuffixMin = 1;
        public int triggerSuffixMax = 5;

        public float delayMin = 0f;
        public float delayMax = 10f;

        private Animator _animator;

        private void Awake()
        {
            _animator = GetComponent<Animator>();
        }

        private void OnDisable()
        {
            CancelInvoke("DoPlay");
        }

        public void Play(float delay = 0f)
        {
            if (_animator != null)
            {
                // A delay of exactly 0 means a random one, from delayMin to delayMax seconds.
                if (delay.Equals(0f))
                {
                    delay = Random.Range(delayMin, delayMax);
                }
                Invoke("DoPlay", delay);
            }
        }

        public void Stop()
        {
            // A delayed play still pending would start the car again.
            CancelInvoke("DoPlay");
            if (_animator != null)
            {
                _animator.Stop();
            }
        }

        private void DoPlay()
        {
            if (_animator != null && _animator.isInitialized)
            {
                // The integer Random.Range leaves out its maximum, so the +1 lets triggerSuffixMax
                // be chosen.
                int suffix = Random.Range(triggerSuffixMin, triggerSuffixMax + 1);
                string triggerName = triggerPrefix + suffix;
                _animator.SetTrigger(triggerName);
            }
        }
    }
}
