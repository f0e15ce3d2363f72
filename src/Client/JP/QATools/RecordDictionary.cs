using System.Collections.Generic;

namespace RENNOTIA.Client.JP.QATools
{
    /// <summary>
    /// A read-only view of records keyed by id, such as the game list.
    /// </summary>
    public class RecordDictionary<T>
    {
        private readonly IDictionary<int, T> records;

        public RecordDictionary(IDictionary<int, T> records)
        {
            this.records = records;
        }

        public ICollection<T> Values { get { return records.Values; } }

        public static implicit operator RecordDictionary<T>(Dictionary<int, T> records)
        {
            return new RecordDictionary<T>(records);
        }
    }
}
