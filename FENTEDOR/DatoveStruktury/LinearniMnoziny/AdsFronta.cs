/*
 * First-in first-out queue built on a doubly linked list. Items are added at its end and taken or
 * read from its front, so they come out in insertion order.
 */
using System.Collections.Generic;

namespace FENTEDOR.DatoveStruktury.LinearniMnoziny
{
	public class AdsFronta<T> : IEnumerable<T>
	{
		AdsObousmernySeznam<T> seznam = new AdsObousmernySeznam<T>();

		public AdsFronta(){}
		/// <summary>
		/// Starts the queue holding this one item.
		/// </summary>
		public AdsFronta(T data)
		{
			VlozPrvek(data);
		}

		#region IEnumerable<T> Members

	public bool JePrazdny
	{
		get { return seznam.JePrazdny; }
	}

	public void VlozPrvek(T data)
	{
		seznam.VlozPosledni(data);
	}

	public T odeberPrvek()
	{
		return seznam.OdeberPrvni();
	}

	/// <summary>
	/// Reads the front item without removing it.
	/// </summary>
	public T ZpristupniPrvek()
	{
		return seznam.ZpristupniPrvni();
	}

		public IEnumerator<T> GetEnumerator()
 		{
 			// The list's own enumerator walks every item, null or default ones included, and ends
 			// after the last.
 			foreach( T data in seznam )
 		    {
 		    	yield return data;
 		    }

 		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
		    return GetEnumerator();
		}

		#endregion
 	}
}
