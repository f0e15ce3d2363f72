using System;
using UnityEngine;

namespace RENNOTIA.Client
{
    /// <summary>
    /// The name of an Animator parameter, chosen in the inspector.
    /// </summary>
    [Serializable]
    public class SGAnimatorParameter
    {
        [SerializeField]
        private string name;

        public string Name { get { return name; } }
    }
}
