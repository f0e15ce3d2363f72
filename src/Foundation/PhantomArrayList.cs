/*
 * Wraps a generic List<T> and adds queue, stack and utility methods. Each method forwards to the
 * private list, so indexing, removal and enumeration follow List<T> rules, including exceptions
 * for out-of-range indexes and for changing the list during a foreach.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation
{
	public class PhantomArrayList<T> : System.Collections.IEnumerable, IEnumerable<T>
	{
		public PhantomArrayList()
		{
			arrayList = new System.Collections.Generic.List<T>();
		}
		
		public PhantomArrayList(int capacity)
		{
			arrayList = new System.Collections.Generic.List<T>(capacity);
		}
		
		public PhantomArrayList(T[] values)
		{
			arrayList = new List<T>(values);
		}
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public int Count
		{
			get { return arrayList.Count; }
		}

		public T this[int index]
		{
			get { return arrayList[index]; }
			set { arrayList[index] = value; }
		}

		public IEnumerator<T> GetEnumerator()
		{
			return arrayList.GetEnumerator();
		}

		/// <summary>
		/// Two lists are equal when their lengths match and each pair of elements at the same index
		/// is equal by Equals. A null argument gives false.
		/// </summary>
		public bool Equals(PhantomArrayList<T> pList)
		{
			if(pList == null)
			{
				return false;
			}

			if(Count != pList.Count)
			{
				return false;
			}

			bool bResult = true;

			for(int index = 0; bResult && index < Count; ++index)
			{
				if(!this[index].Equals(pList[index]))
				{
					bResult = false;
				}
			}

			return bResult;
		}

		public void Add(T o)
		{
			arrayList.Add(o);
		}

		public void Insert(int pos, T o)
		{
			arrayList.Insert(pos, o);
		}

		public void Remove(T o)
		{
			arrayList.Remove(o);
		}

		public void RemoveAt(int pos)
		{
			arrayList.RemoveAt(pos);
		}

		public int Size()
		{
			return arrayList.Count;
		}

		public bool IsEmpty()
		{
			if (arrayList.Count > 0)
			{
				return false;
			}
			return true;
		}

		public void Clear()
		{
			arrayList.Clear();
		}

		public bool Contains(T o)
		{
			return arrayList.Contains(o);
		}

		public int IndexOf(T o)
		{
			return arrayList.IndexOf(o);
		}

		public void PushBack(T o)
		{
			arrayList.Add(o);
		}

		/// <summary>
		/// Inserting at index 0 moves every other element up one place.
		/// </summary>
		public void PushFront(T o)
		{
			arrayList.Insert(0, o);
		}

		/// <summary>
		/// Both pops read an end element and then remove it; on an empty list they throw rather
		/// than return a default.
		/// </summary>
		public T PopBack()
		{
			T result = arrayList[arrayList.Count - 1];
			arrayList.RemoveAt(arrayList.Count - 1);
			return result;
		}

		public T PopFront()
		{
			T result = arrayList[0];
			arrayList.RemoveAt(0);
			return result;
		}

		public T First()
		{
			return arrayList[0];
		}

		public T Last()
		{
			return arrayList[arrayList.Count - 1];
		}

		/// <summary>
		/// Fisher–Yates shuffle: each position from the end swaps with a random position at or
		/// before it. Random.Range with int arguments excludes the maximum, so passing i + 1 gives
		/// an index from 0 to i.
		/// </summary>
		public void Shuffle()
		{
			for (int i = arrayList.Count - 1; i > 0; --i)
			{
				int rng = UnityEngine.Random.Range(0, i + 1);
				T value1 = arrayList[i];
				T value2 = arrayList[rng];
				arrayList[i] = value2;
				arrayList[rng] = value1;
			}
		}

		public void Reverse()
		{
			arrayList.Reverse();
		}

		/// <summary>
		/// Removes trimCount elements starting at startingIndex, so Trim(1, 2) on [a, b, c, d]
		/// leaves [a, d].
		/// </summary>
		public void Trim(int startingIndex, int trimCount)
		{
			arrayList.RemoveRange(startingIndex, trimCount);
		}

		public void AddRange(IEnumerable<T> collection)
		{
			arrayList.AddRange(collection);
		}

		public static PhantomArrayList<T> RepeatedDefault(int count)
		{
			return PhantomArrayList<T>.Repeated(default(T), count);
		}

		/// <summary>
		/// Sizes the list to count up front and fills it with the same value, so for reference
		/// types every slot holds the same object.
		/// </summary>
		public static PhantomArrayList<T> Repeated(T value, int count)
		{
			PhantomArrayList<T> result = new PhantomArrayList<T>(count);
			result.AddRange(Enumerable.Repeat<T>(value, count));
			return result;
		}

		public T[] ToArray()
		{
			return arrayList.ToArray();
		}

		public T At(int index)
		{
			return arrayList[index];
		}

		public void ReplaceAt(int idx, T o)
		{
			arrayList[idx] = o;
		}

		public void Sort(Comparison<T> sortingFunction)
		{
			arrayList.Sort(sortingFunction);
		}

		private List<T> arrayList;
	}
}
