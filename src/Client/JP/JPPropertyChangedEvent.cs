using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// Holder of a feature record that tells its listeners when a new value is set or the held
    /// one is updated (the records service then invokes OnChanged itself).
    /// </summary>
    public class JPPropertyChangedEvent<T> where T : class
    {
        private class ChangedEvent : UnityEvent<T> { }

        private T m_value;

        public JPPropertyChangedEvent()
        {
            OnChanged = new ChangedEvent();
        }

        public T Value
        {
            get { return m_value; }
            set
            {
                if (m_value == value)
                    return;
                m_value = value;
                OnChanged.Invoke(value);
            }
        }

        public UnityEvent<T> OnChanged { get; private set; }
    }
}
