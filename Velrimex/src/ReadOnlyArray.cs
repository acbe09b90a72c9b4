/*
 * Exposes an array through get-only indexers, a Length and a foreach enumerator. It keeps the
 * array it is given, so later changes to that array show through.
 */
using System.Collections.Generic;

namespace Velrimex
{
	public class ReadOnlyArray<T>
	{
		private T[] array;

		public ReadOnlyArray(T[] array) { this.array = array; }
		public T this[int i] { get { return this.array[i]; } }
		public T this[uint i] { get { return this.array[i]; } }

		public IEnumerator<T> GetEnumerator()
		{
			foreach (var item in this.array)
			{
				yield return item;
			}
		}

		public int Length { get { return this.array.Length; } }
	}
}
