/*
 * Wraps CollectionBase's untyped list so plugins are stored and read as GeneralPluginSDK. Adds,
 * inserts and lookups go straight to the inner List, and reads cast each item back. The nested
 * enumerator forwards to the base enumerator so foreach yields typed items.
 */
using System;
using System.Collections;

namespace wow_backitupSDK
{
    /// <summary>
    /// A strongly-typed collection of <see cref="wow_backitupSDK.GeneralPluginSDK"/> objects.
    /// </summary>
    public class PluginCollection : System.Collections.CollectionBase
    {
    
  		public PluginCollection()
		{
		}
		
  		public PluginCollection(PluginCollection value)
		{
			this.AddRange(value);
		}
		
  		public PluginCollection(GeneralPluginSDK[] value)
		{
			this.AddRange(value);
		}


    	public GeneralPluginSDK this[int index]
		{
			get
			{
				// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
				return (GeneralPluginSDK)List[index];
			}
		}
		
		public int Add(GeneralPluginSDK value)
		{
			// Returns the new item's position, e.g. 2 when two plugins are already held;
			// duplicates are not checked.
			return List.Add(value);
		}
		
		public void AddRange(GeneralPluginSDK[] value)
		{
			for (int i = 0; i < value.Length; i++)
			{
				this.Add(value[i]);
			}
		}
		
		public void AddRange(PluginCollection value)
		{
			for (int i = 0; i < value.Count; i++)
			{
				this.Add((GeneralPluginSDK)value.List[i]);
			}
		}
		
		public bool Contains(GeneralPluginSDK value)
		{
			return List.Contains(value);
		}
		
		public void CopyTo(GeneralPluginSDK[] array, int index)
		{
			List.CopyTo(array, index);
		}

        public GeneralPluginSDK[] ToArray()
		{
			// Sized from Count so CopyTo at offset 0 fills it exactly; an empty collection gives a
			// zero-length array.
			GeneralPluginSDK[] array = new GeneralPluginSDK[Count];

            CopyTo(array, 0);
			
            return array;
		}
		
		public int IndexOf(GeneralPluginSDK value)
		{
			return List.IndexOf(value);
		}
		
		public void Insert(int index, GeneralPluginSDK value)
		{
			List.Insert(index, value);
		}
		
		public void Remove(GeneralPluginSDK value)
		{
			// Removes only the first equal item; CollectionBase throws ArgumentException when the
			// plugin is absent.
			List.Remove(value);
		}
		
		/// <summary>
		/// Hides the base GetEnumerator so foreach over this type gets typed Current values.
		/// </summary>
		new public PluginCollectionEnumerator GetEnumerator()
		{
			return new PluginCollectionEnumerator(this);
		}
		
		public class PluginCollectionEnumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator _enumerator;
			
		    public PluginCollectionEnumerator(PluginCollection mappings)
			{
                // The cast to IEnumerable reaches CollectionBase's own enumerator rather than the
                // typed method above, so this does not recurse.
                this._enumerator = ((System.Collections.IEnumerable)mappings).GetEnumerator();
			}
			
			public GeneralPluginSDK Current
			{
                get { return (GeneralPluginSDK)this._enumerator.Current; }
			}
			
			object System.Collections.IEnumerator.Current
			{
                get { return this._enumerator.Current; }
			}
			
			public bool MoveNext()
			{
                return this._enumerator.MoveNext();
			}
			
			bool System.Collections.IEnumerator.MoveNext()
			{
                return this._enumerator.MoveNext();
			}
			
			public void Reset()
			{
				this._enumerator.Reset();
			}
			
			void System.Collections.IEnumerator.Reset()
			{
                this._enumerator.Reset();
			}
		}
	}
}
