using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace AlvaZo
{
  /// <summary>
  /// The class used to help compare the <see cref="ListViewItem"/> in <see cref="HistoricalDataPanel"/> ListView control.
  /// </summary>
  class HistoricalListViewItemComparer : IComparer
  {
    // The listview mode.
    private const byte PATIENT_LIST_VIEW_MODE = 0;
    private const byte FILE_LIST_VIEW_MODE = 1;

    // Which column is being sorted
    private int column = 0;

    // Listview Mode - patient or file
    private int listViewMode = PATIENT_LIST_VIEW_MODE;

    /// <summary>
    /// The constructor of HistoricalListViewItemComparer.
    /// </summary>
    /// <param name="columnIn">The column number to sort.</param>
    /// <param name="listViewModeIn">The listview mode.</param>
    internal HistoricalListViewItemComparer(int columnIn, int listViewModeIn)
    {
      column = columnIn;
      listViewMode = listViewModeIn;
    }

    /// <summary>
    /// The method to compare <see cref="ListViewItem"/> in <see cref="HistoricalDataPanel"/> ListView control.
    /// </summary>
    /// <param name="a">The first object.</param>
    /// <param name="b">The second object.</param>
    /// <returns>The compare result.</returns>
    public int Compare(object a, object b)
    {
      ListViewItem item1 = a as ListViewItem;
      ListViewItem item2 = b as ListViewItem;

      // A missing item sorts before any real item, and two missing items are equal.
      if ((item1 == null) && (item2 == null))
      {
        return 0;
      }

      if (item1 == null)
      {
        return -1;
      }

      if (item2 == null)
      {
        return 1;
      }

      if (item1 == item2)
      {
        return 0;
      } 

      if (listViewMode == PATIENT_LIST_VIEW_MODE)
      {
        // Patient mode compares every column as text, ascending, whatever the column holds.
        return String.Compare(item1.SubItems[column].Text, item2.SubItems[column].Text);
      }

      int compareResult = 0;
      switch (column)
      {
        case 0: // Data Time
          try
          {
            // Dates are parsed in the fixed MM/dd/yyyy form whatever the user's locale; the result
            // is negated so newer dates come first.
            DateTime date1 = DateTime.ParseExact(item1.SubItems[column].Text, "MM/dd/yyyy", CultureInfo.InvariantCulture);
            DateTime date2 = DateTime.ParseExact(item2.SubItems[column].Text, "MM/dd/yyyy", CultureInfo.InvariantCulture);
            compareResult = -DateTime.Compare(date1, date2);
          }
          catch
          {
            // If either cell fails to parse, both cells are compared as text so the sort does not
            // throw.
            compareResult = String.Compare(item1.SubItems[column].Text, item2.SubItems[column].Text);
          }
          break;

        case 1: // File Type
          compareResult = String.Compare(item1.SubItems[column].Text, item2.SubItems[column].Text);
          break;

        case 2: // File Size
          try
          {
            // Sizes are compared as whole numbers, largest first; text such as "1.5" fails
            // Int32.Parse and falls back to the text comparison below.
            int size1 = Int32.Parse(item1.SubItems[column].Text);
            int size2 = Int32.Parse(item2.SubItems[column].Text);
            compareResult = -size1.CompareTo(size2);
          }
          catch
          {
            compareResult = String.Compare(item1.SubItems[column].Text, item2.SubItems[column].Text);
          }
          break;

        // Any other column returns 0, so those rows get no defined order from this comparer.
        default:
          break;
      }

      return compareResult;
    }

  }

  /// <summary>
  /// The class for handling FILE_LIST_RESP message.
  /// </summary>
  class FileListResponse : IComparable
  {
    /// <summary>
    /// The constant indicating note file type.
    /// </summary>
    internal const byte NOTE_FILE = 254;

    /// <summary>
    /// The constant indicating JPG file type.
    /// </summary>
    internal const byte JPG_FILE = 255;

    /// <summary>
    /// File name.
    /// </summary>
    internal string fileName;

    /// <summary>
    /// File title.
    /// </summary>
    internal string title;

    /// <summary>
    /// File type.
    /// </summary>
    internal byte fileType;

    /// <summary>
    /// Size of the file.
    /// </summary>
    internal string fileSizeInKB;

    /// <summary>
    /// Timestamp of the file being saved.
    /// </summary>
    internal DateTime timestamp;
      
    /// <summary>
    /// Method for converting the file type received from the server, to a user friendly string.
    /// </summary>
    /// <param name="fileTypeIn">File type received from the server.</param>
    /// <returns>Formated file type string.</returns>
    internal static string ConvertFileType(byte fileTypeIn)
    {
      switch (fileTypeIn)
      {
        case 0:
          return "WVSM Data";

        case 1:
          return "WiCap Data";

        case 3:
          return "ACCS Data";

        case 4:
          return "HMAPS Data";

        case 5:
          return "WVSM2 Data";

        case NOTE_FILE:
          return "Note";

        case JPG_FILE:
          return "JPEG Image";

        default:
          break;
      }

      // Unknown types, including 2, get an empty label, which places them ahead of every named
      // type when sorting by type.
      return "";
    }

    /// <summary>
    /// The method called to compare two FileListResponse.
    /// </summary>
    /// <param name="obj">The object to compare.</param>
    /// <returns>The compare result.</returns>
    public int CompareTo(object obj)
    {
      // An argument that is not a FileListResponse throws InvalidCastException here; a null
      // argument passes the cast and sorts after this item.
      FileListResponse f = (FileListResponse)obj;

      if ((this == null) && (f == null))
      {
        return 0;
      }

      if (this == null)
      {
        return 1;
      }

      if (f == null)
      {
        return -1;
      }

      if (this == f)
      {
        return 0;
      }

      int compareResult = 0;

      // The order comes from the shared HistoricalDataPanel.sortMode; any value outside 0-3 leaves
      // compareResult at 0, so every pair compares equal.
      if (HistoricalDataPanel.sortMode == 0) // date descending, then file type
      {
        compareResult = -DateTime.Compare(this.timestamp, f.timestamp);
        if (compareResult == 0)
        {
          string type1 = ConvertFileType(this.fileType);
          string type2 = ConvertFileType(f.fileType);
          compareResult = String.Compare(type1, type2);
        }
      }
      else if (HistoricalDataPanel.sortMode == 1) // date ascending, then file type
      {
        compareResult = DateTime.Compare(this.timestamp, f.timestamp);
        if (compareResult == 0)
        {
          string type1 = ConvertFileType(this.fileType);
          string type2 = ConvertFileType(f.fileType);
          compareResult = String.Compare(type1, type2);
        }
      }
      else if (HistoricalDataPanel.sortMode == 2) // file type ascending, then date
      {
        // Types are ordered by their display label, not by the byte value, e.g. "ACCS Data" before
        // "JPEG Image" before "Note" before "WVSM Data".
        string type1 = ConvertFileType(this.fileType);
        string type2 = ConvertFileType(f.fileType);
        compareResult = String.Compare(type1, type2);
        if (compareResult == 0)
        {
          compareResult = -DateTime.Compare(this.timestamp, f.timestamp);
        }
      }
      else if (HistoricalDataPanel.sortMode == 3) // file type descending, then date
      {
        string type1 = ConvertFileType(this.fileType);
        string type2 = ConvertFileType(f.fileType);
        // Only the type order is reversed here; ties still put the newest timestamp first.
        compareResult = -String.Compare(type1, type2);
        if (compareResult == 0)
        {
          compareResult = -DateTime.Compare(this.timestamp, f.timestamp);
        }
      }

      return compareResult;
    } // END public int CompareTo(object obj)

  } // END class FileListResponse : IComparable
}
