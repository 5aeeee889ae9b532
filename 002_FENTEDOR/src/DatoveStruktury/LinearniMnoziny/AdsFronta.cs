using System.Collections.Generic;

namespace FENTEDOR.DatoveStruktury.LinearniMnoziny
{
	/// <summary>
	/// First-in-first-out queue: items enter at the tail of a doubly linked list and leave from its
	/// head.
	/// </summary>
	public class AdsFronta<T> : IEnumerable<T>
	{
		AdsObousmernySeznam<T> seznam = new AdsObousmernySeznam<T>();

		public AdsFronta(){}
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

	public T ZpristupniPrvek()
	{
		return seznam.ZpristupniPrvni();
	}

		public IEnumerator<T> GetEnumerator()
 		{
 			T data;
 			// Enumeration stops at the first null item.
 			for( data = seznam.ZpristupniPrvni(); data != null; data = seznam.ZpristupniNaslednika() )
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
