using System;
using static System.Math;

namespace Eldevia.Selsaria.ModellingEngine;

/// <summary>
/// Parts compare by Key, which joins the owner model's Guid and the Id, so two parts of different
/// types with the same Id in one model are equal.
/// </summary>
public abstract class ModelPart
{
  protected int m_iId;
  protected bool m_bIsLoading;

  internal ModelPart(int iId)
  {
    m_iId = iId;
    m_bIsLoading = false;
  }

  public override string ToString() => GetType().Name + " " + Key;
  /// <summary>
  /// Hash and equality both go through Key, so parts keep their place in hashed collections only
  /// while the owner model's Guid and the Id stay fixed.
  /// </summary>
  public override int GetHashCode() => Key.GetHashCode();
  public override bool Equals(object obj) => obj != null ? Equals(obj as ModelPart) : false;
  public bool Equals(ModelPart mop) => mop != null ? Key == mop.Key : false;

  /// <summary>
  /// <para>Compares this part with another one for equality.
  /// Parts are considered equal if they belong to the same model and have the same identifier.</para>
  /// </summary>
  /// <param name="mop1">The first part.</param>
  /// <param name="mop2">The second part.</param>
  public static bool operator ==(ModelPart mop1, ModelPart mop2)
  {
    // Catches two nulls as well as the same instance, so the null check below only sees the
    // one-sided case.
    if (ReferenceEquals(mop1, mop2))
      return true;
    if (mop1 is null || mop2 is null)
      return false;
    return mop1.Equals(mop2);
  }

  /// <summary>
  /// <para>Compares this part with another one for inequality (the opposite of equality).
  /// Parts are considered unequal if they belong to different models or have different identifiers.</para>
  /// </summary>
  /// <param name="mop1">The first part.</param>
  /// <param name="mop2">The second part.</param>
  public static bool operator !=(ModelPart mop1, ModelPart mop2) => !(mop1 == mop2);

  /// <summary>
  /// <para>Gets the part's identifier.
  /// Within a model, no two parts of the same type can have the same identifier.
  /// However it is possible that parts of different types have the same identifier.</para>
  /// </summary>
  public int Id => m_iId;

  /// <summary>
  /// <para>Gets the key identifying this part within its model.
  /// Within a model, no two parts can have the same key.</para>
  /// </summary>
  public virtual string Key => MakeKey(OwnerModelAbstract.Guid, m_iId);

  /// <summary>
  /// <para>Gets the <a href="https://en.wikipedia.org/wiki/Digest_function">digest</a> of this part.
  /// The digest is a 64-bit integer characterizing the content of the part.</para>
  /// </summary>
  public abstract long Digest {
    get;
  }

  internal bool IsLoading {
    get => m_bIsLoading;
    set => m_bIsLoading = value;
  }

  /// <summary>
  /// For example, a model Guid "g" and Id 42 give the key "g:42"; ModelPartCollectionBase.Find
  /// builds keys the same way and must stay in step with this.
  /// </summary>
  internal static string MakeKey(string strOwnerModelGuid, int iId) => strOwnerModelGuid + ":" + iId.ToString();

  /// <summary>
  /// Abs keeps the text free of a minus sign, but Abs(int.MinValue) throws OverflowException, so a
  /// key hashing to that value fails here.
  /// </summary>
  protected string GetKeyHash() => Abs(Key.GetHashCode()).ToString();

  public abstract string DependencySortKey {
    get;
  }

  public abstract string AsText {
    get;
  }

  public abstract Model OwnerModelAbstract {
    get;
  }
}
