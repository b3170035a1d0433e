using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// A CSV reader enumerator implementation
  /// </summary>
  [SuppressMessage("Microsoft.Naming",
      "CA1710:IdentifiersShouldHaveCorrectSuffix",
      Justification = @"The enumerator is exposed in a different namespace from where
      this assembly (EpmData) reside. Changing the name wouldn't be consistent.")]
  public sealed class CsvReaderEnumerator<T> : IEnumerator<T>
  {
    /// <summary>
    /// Disposing the enumerator disposes the collection it shares, so no later enumeration can use
    /// that collection.
    /// </summary>
    private CsvReaderCollection<T> m_enumerable;
    private T m_current;

    /// <summary>
    /// Default constructor accepting an instance of a CsvReaderCollection.
    /// </summary>
    public CsvReaderEnumerator(CsvReaderCollection<T> enumerable)
    {
      if (enumerable == null)
      {
        throw new ArgumentNullException("enumerable");
      }

      m_enumerable = enumerable;
    }

    /// <summary>
    /// Generic implementation of the "Current" method.
    /// </summary>
    public T Current
    {
      get
      {
        return m_current;
      }
    }

    /// <summary>
    /// Disposing of this instance.
    /// </summary>
    public void Dispose()
    {
      if (m_enumerable != null)
      {
        m_enumerable.Dispose();
        m_enumerable = null;
      }
    }

    /// <summary>
    /// Non-generic implementation of the "Current" method.
    /// </summary>
    Object IEnumerator.Current
    {
      get
      {
        return m_current;
      }
    }

    /// <summary>
    /// Move to the next instance.
    /// </summary>
    public Boolean MoveNext()
    {
      // After Dispose, m_enumerable is null and this line throws NullReferenceException. At the
      // end of the data the current value is whatever TryGenerateNext wrote out.
      return m_enumerable.TryGenerateNext(out m_current);
    }

    /// <summary>
    /// Reset the enumerator.
    /// </summary>
    public void Reset()
    {
      // Rewinds the shared collection, not only this enumerator's state.
      m_enumerable.Reset();
    }
  }
}
