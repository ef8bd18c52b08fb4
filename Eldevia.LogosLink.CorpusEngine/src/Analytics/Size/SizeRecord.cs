/*
 * Holds an immutable set of corpus size figures (document, sentence, word and character counts
 * plus storage bytes), fixed by the internal constructor and read through get-only properties,
 * with megabytes derived on each read.
 */
using Basics = Eldevia.Basics;
using LogosLinkCommon = Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.CorpusEngine.Analytics.Size
{
   /// <summary>
   /// As a record, two instances compare equal when all seven private fields match, since
   /// synthesized equality covers every instance field.
   /// </summary>
   public record
   SizeRecord

   {  // Properties
      public int
      DocumentCount
      { get { return mDocumentCount; } }


      public int
      SentenceCount
      { get { return mSentenceCount; } }


      public int
      WordCount
      { get { return mWordCount; } }


      public int
      NSWordCount
      { get { return mNSWordCount; } }


      public int
      CharacterCount
      { get { return mCharacterCount; } }


      public int
      WordFormingCharacterCount
      { get { return mWordFormingCharacterCount; } }


      /// <summary>
      /// Held as long so byte totals beyond int range still fit.
      /// </summary>
      public long
      StorageByteCount
      { get { return mStorageByteCount; } }


      /// <summary>
      /// Divides by 1024 squared, so 3145728 bytes gives 3.0.
      /// </summary>
      public double
      StorageMegabyteCount
      { get { return StorageByteCount / 1048576.0; } }


      // Internal
      internal
      SizeRecord
      (
      long lStorageByteCount,
      int iDocumentCount,
      int iSentenceCount,
      int iWordCount,
      int iNSWordCount,
      int iCharacterCount,
      int iWordFormingCharacterCount
      )
      { mDocumentCount = iDocumentCount;
        mSentenceCount = iSentenceCount;
        mWordCount = iWordCount;
        mNSWordCount = iNSWordCount;
        mCharacterCount = iCharacterCount;
        mWordFormingCharacterCount = iWordFormingCharacterCount;
        // The byte count is the first constructor argument, ahead of the document count, though it
        // is assigned last here.
        mStorageByteCount = lStorageByteCount;
      }


      // Fields
      private readonly int mDocumentCount;
      private readonly int mSentenceCount;
      private readonly int mWordCount;
      private readonly int mNSWordCount;
      private readonly int mCharacterCount;
      private readonly int mWordFormingCharacterCount;
      private readonly long mStorageByteCount;
   }
}
