using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Reads records from CSV text. The first line holds the headers; each later line is paired with
  /// them as CsvValues and turned into a T by TryCreateRecord. A line that cannot be used is reported
  /// through ReadError and counted in Errors, and reading goes on with the next line.
  /// </summary>
  /// <remarks>
  /// Fields are separated by commas and may be quoted; a quoted field may hold commas, line breaks and
  /// doubled quotes. Disposing the collection closes the stream or reader it was given.
  /// </remarks>
  public abstract class CsvReaderCollection<T> : IEnumerable<T>, IDisposable
  {
    private Stream m_stream;
    private TextReader m_reader;
    private List<String> m_headers;
    private long m_lineNumber;
    private long m_recordLine;
    private CsvReaderErrors m_errors;

    /// <summary>
    /// Constructor reading the CSV text from a stream. Reset needs a seekable stream.
    /// </summary>
    protected CsvReaderCollection(Stream stream)
      : this(new StreamReader(stream))
    {
      m_stream = stream;
    }

    /// <summary>
    /// Constructor reading the CSV text from a reader. Reset is not supported.
    /// </summary>
    protected CsvReaderCollection(TextReader reader)
    {
      if (reader == null)
      {
        throw new ArgumentNullException("reader");
      }

      m_reader = reader;
    }

    /// <summary>
    /// Raised for each line that cannot be used.
    /// </summary>
    public event EventHandler<CsvReaderErrorEventArgs> ReadError;

    /// <summary>
    /// The kinds of errors found since the start or the last Reset.
    /// </summary>
    public CsvReaderErrors Errors
    {
      get
      {
        return m_errors;
      }
    }

    /// <summary>
    /// Turns the values of one line into a record.
    /// </summary>
    /// <param name="values">The values of the line, paired with the headers, in column order.</param>
    /// <param name="record">The record made from the line.</param>
    /// <returns>Whether the line could be used; when false, the line is reported as an error.</returns>
    protected abstract Boolean TryCreateRecord(IList<CsvValue> values, out T record);

    /// <summary>
    /// Reads lines until one gives a record.
    /// </summary>
    /// <param name="record">The record read, or default(T) at the end of the text.</param>
    /// <returns>Whether a record was read.</returns>
    public Boolean TryGenerateNext(out T record)
    {
      List<String> fields;

      while ((fields = ReadFields()) != null)
      {
        // A header that is empty makes the CsvValue constructor throw ArgumentException.
        if (m_headers == null)
        {
          m_headers = fields;
          continue;
        }

        if (fields.Count != m_headers.Count)
        {
          OnReadError(String.Format("Line {0} has {1} fields where {2} are expected.",
            m_recordLine, fields.Count, m_headers.Count));
          continue;
        }

        List<CsvValue> values = new List<CsvValue>(fields.Count);

        for (int i = 0; i < fields.Count; i++)
        {
          values.Add(new CsvValue(m_headers[i], fields[i]));
        }

        if (TryCreateRecord(values, out record))
        {
          return true;
        }

        OnReadError(String.Format("Line {0} could not be read as a record.", m_recordLine));
      }

      record = default(T);
      return false;
    }

    /// <summary>
    /// Goes back to the top of the text, so the headers and records are read again.
    /// </summary>
    public void Reset()
    {
      if (m_stream == null)
      {
        throw new NotSupportedException("Only a collection reading from a stream can be reset.");
      }

      // A new StreamReader, since a used one would not skip the byte order mark again.
      m_stream.Seek(0, SeekOrigin.Begin);
      m_reader = new StreamReader(m_stream);
      m_headers = null;
      m_lineNumber = 0;
      m_errors = CsvReaderErrors.None;
    }

    /// <summary>
    /// Closes the stream or reader.
    /// </summary>
    public void Dispose()
    {
      if (m_reader != null)
      {
        m_reader.Dispose();
        m_reader = null;
      }
    }

    /// <summary>
    /// Gets an enumerator reading the records. Disposing it disposes this collection.
    /// </summary>
    public IEnumerator<T> GetEnumerator()
    {
      return new CsvReaderEnumerator<T>(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Reads the fields of the next line that is not blank, going on to the following lines while a
    /// quoted field is open; null at the end of the text. m_recordLine is the line the record starts on.
    /// </summary>
    private List<String> ReadFields()
    {
      String text;

      do
      {
        text = m_reader.ReadLine();

        if (text == null)
        {
          return null;
        }

        m_lineNumber++;
      }
      while (text.Length == 0);

      m_recordLine = m_lineNumber;
      List<String> fields = new List<String>();

      while (!TrySplit(text, fields))
      {
        String next = m_reader.ReadLine();

        if (next == null)
        {
          OnReadError(String.Format("Line {0} has a quoted field that is not closed.", m_recordLine));
          return null;
        }

        m_lineNumber++;
        text += "\n" + next;
      }

      return fields;
    }

    /// <summary>
    /// Splits a line into its fields; false when a quoted field is still open at its end.
    /// </summary>
    private static Boolean TrySplit(String text, List<String> fields)
    {
      StringBuilder field = new StringBuilder();
      Boolean quoted = false;

      fields.Clear();

      for (int i = 0; i < text.Length; i++)
      {
        Char c = text[i];

        if (quoted)
        {
          if (c != '"')
          {
            field.Append(c);
          }
          else if (i + 1 < text.Length && text[i + 1] == '"')
          {
            field.Append(c);
            i++;
          }
          else
          {
            quoted = false;
          }
        }
        else if (c == '"')
        {
          quoted = true;
        }
        else if (c == ',')
        {
          fields.Add(field.ToString());
          field.Clear();
        }
        else
        {
          field.Append(c);
        }
      }

      fields.Add(field.ToString());
      return !quoted;
    }

    private void OnReadError(String message)
    {
      m_errors |= CsvReaderErrors.Error;

      EventHandler<CsvReaderErrorEventArgs> handler = ReadError;

      if (handler != null)
      {
        handler(this, new CsvReaderErrorEventArgs(ErrorType.Error, message, m_recordLine));
      }
    }
  }
}
