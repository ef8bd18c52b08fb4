/*
 * Wraps a byte array in an object that can be built from a byte sequence, a params array or a
 * Base64 string, and is ordered and compared byte by byte. Equality goes through CompareTo. The
 * hash code and ToString both use the Base64 text of the same bytes, so lists with equal contents
 * give equal hashes. The indexer reads and writes the single internal array directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.DataTypes
{
  public class ByteList : IComparable, IComparable<ByteList>, IEnumerable<byte>
  {
    public static ByteList Empty()
    {
      return new ByteList(new byte[] { });
    }

    public static ByteList FromBytes(IEnumerable<byte> bys)
    {
      return new ByteList(bys);
    }

    public static ByteList FromBytes(params byte[] bys)
    {
      return new ByteList(bys);
    }

    public static ByteList FromBase64(string strBase64)
    {
      // Convert.FromBase64String throws FormatException on text that is not valid Base64.
      return new ByteList(Convert.FromBase64String(strBase64));
    }

    /// <summary>
    /// ToArray gives the instance its own array, so later changes to the source sequence do not
    /// reach it.
    /// </summary>
    private ByteList(IEnumerable<byte> bys)
    {
      m_aby = bys.ToArray();
    }

    public override string ToString()
    {
      return AsBase64;
    }

    public override int GetHashCode()
    {
      return AsBase64.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      return Equals(obj as ByteList);
    }

    public bool Equals(ByteList byl)
    {
      if (byl == null)
      {
        return false;
      }

      return CompareTo(byl) == 0;
    }

    public static bool operator ==(ByteList byl1, ByteList byl2)
    {
      if (ReferenceEquals(byl1, byl2))
      {
        return true;
      }

      if (ReferenceEquals(byl1, null) || ReferenceEquals(byl2, null))
      {
        return false;
      }

      return byl1.Equals(byl2);
    }

    public static bool operator !=(ByteList byl1, ByteList byl2)
    {
      return !(byl1 == byl2);
    }

    /// <summary>
    /// The 'is' test is false for null, so a null argument throws ArgumentException here rather
    /// than sorting low as it does in the typed overload.
    /// </summary>
    public int CompareTo(object obj)
    {
      if (!(obj is ByteList))
      {
        throw new ArgumentException("Cannot compare objects of different types.");
      }

      var byl = (ByteList)obj;
      return ((IComparable<ByteList>)this).CompareTo(byl);
    }

    /// <summary>
    /// Lexicographic order: the first differing byte decides, e.g. {1,3} &gt; {1,2,0}. If one list
    /// is a prefix of the other, the shorter sorts first, e.g. {1,2} &lt; {1,2,0}. A null argument
    /// sorts below any instance.
    /// </summary>
    public int CompareTo(ByteList byl)
    {
      if (byl == null)
      {
        return 1;
      }

      int iMinLength = Math.Min(Length, byl.Length);

      for (int i = 0; i < iMinLength; i++)
      {
        // Byte.CompareTo returns the difference of the two values, so only its sign is used.
        switch (Math.Sign(m_aby[i].CompareTo(byl[i])))
        {
          case -1:
            return -1;
          case 1:
            return 1;
          case 0:
            break; // continue the for loop
        }
      }

      return Length.CompareTo(byl.Length);
    }

    public IEnumerator<byte> GetEnumerator()
    {
      return m_aby.Cast<byte>().GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return m_aby.GetEnumerator();
    }

    public int Length => m_aby.Length;

    public string AsBase64 => Convert.ToBase64String(m_aby);

    public byte this[int iIndex]
    {
      get
      {
        return m_aby[iIndex];
      }
      set
      {
        m_aby[iIndex] = value;
      }
    }

    private byte[] m_aby;
  }
}
