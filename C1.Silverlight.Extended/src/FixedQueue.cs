using System.Collections.Generic;
using System.Windows;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// Keeps at most Capacity items in insertion order, dropping the oldest when full.
	/// </summary>
	internal class FixedQueue<T>
	{
		public int Capacity { get; private set; }
		private List<T> _queue = new List<T>();

		public FixedQueue(int capacity)
		{
			Capacity = capacity;
		}

		public void Enqueue(T item)
		{
			// Uses equality rather than greater-than, so a capacity of zero or less never evicts
			// and the list grows without limit.
			if (_queue.Count == Capacity)
			{
				_queue.RemoveAt(0);
			}
			_queue.Add(item);
		}

		public void Clear()
		{
			_queue.Clear();
		}

		public bool Contains(T item)
		{
			return _queue.Contains(item);
		}

		/// <summary>
		/// Moves an existing item to the newest position; an absent item is ignored.
		/// </summary>
		public void ForceEnqueue(T item)
		{
			if (_queue.Contains(item))
			{
				// Remove takes out only the first equal item.
				_queue.Remove(item);
				_queue.Add(item); // don't want to increase Count if item isn't actually already added
			}
		}

		public IList<T> ToList()
		{
			return new List<T>(_queue); // we don't want to have list directly attached to FixedQueue
		}

		public int Count
        {
			get
			{
				return _queue.Count;
			}
        }
	}
}
