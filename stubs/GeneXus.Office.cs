// Stands in for the GeneXus runtime: the Excel document, over ClosedXML.
using System;
using System.IO;
using ClosedXML.Excel;
using GeneXus.Application;
namespace GeneXus.Office
{
   /// <summary>
   /// One sheet of an .xlsx file. A failed open or save leaves ErrCode at 1 and ErrDescription
   /// with the error's message.
   /// </summary>
   public class ExcelDocumentI
   {
      private string fileName ;
      private XLWorkbook workbook ;
      private IXLWorksheet sheet ;
      private string dateFormat ;
      private string timeFormat ;

      public short ErrCode { get; private set; }

      public string ErrDescription { get; private set; } = "";

      /// <summary>
      /// Loads the file, or starts a new workbook with one sheet where there is none yet.
      /// </summary>
      public void Open( string fileName )
      {
         this.fileName = fileName;
         try
         {
            if ( File.Exists( fileName) )
            {
               workbook = new XLWorkbook( fileName);
               sheet = workbook.Worksheet( 1);
            }
            else
            {
               workbook = new XLWorkbook();
               sheet = workbook.AddWorksheet( "Hoja1");
            }
         }
         catch ( Exception e )
         {
            SetError( e);
         }
      }

      public void Clear( )
      {
         sheet.Clear();
      }

      public ExcelCells get_Cells( int row ,
                                   int col ,
                                   int height ,
                                   int width )
      {
         return new ExcelCells( sheet.Range( row, col, row+height-1, col+width-1), dateFormat, timeFormat);
      }

      /// <summary>
      /// The format of the Date cells set from now on, in the day, month, year order (3) that the
      /// procedures ask for: a date length of 10 gives a 4-digit year and 8 a 2-digit one, a time
      /// length of 8 gives seconds and 5 none.
      /// </summary>
      public void SetDateFormat( IGxContext context ,
                                 int lenDate ,
                                 int lenTime ,
                                 int ampm ,
                                 int dateFormat ,
                                 string dateSeparator ,
                                 string timeSeparator ,
                                 string dateTimeSeparator )
      {
         this.dateFormat = "dd" + dateSeparator + "mm" + dateSeparator + (lenDate > 8 ? "yyyy" : "yy");
         timeFormat = dateTimeSeparator + "hh" + timeSeparator + "mm" + (lenTime > 5 ? timeSeparator + "ss" : "");
      }

      /// <summary>
      /// Writes the workbook to the path it was opened with. A folder that does not exist is an
      /// error, not made.
      /// </summary>
      public void Save( )
      {
         try
         {
            using ( FileStream stream = new FileStream( fileName, FileMode.Create) )
            {
               workbook.SaveAs( stream);
            }
         }
         catch ( Exception e )
         {
            SetError( e);
         }
      }

      public void Close( )
      {
         workbook?.Dispose();
         workbook = null;
      }

      private void SetError( Exception e )
      {
         ErrCode = 1;
         ErrDescription = e.Message;
      }
   }

   public class ExcelCells
   {
      private IXLRange range ;
      private string dateFormat ;
      private string timeFormat ;

      public ExcelCells( IXLRange range ,
                         string dateFormat ,
                         string timeFormat )
      {
         this.range = range;
         this.dateFormat = dateFormat;
         this.timeFormat = timeFormat;
      }

      public int Bold
      {
         set {
            range.Style.Font.Bold = (value != 0);
         }
      }

      public string Text
      {
         set {
            range.Value = value;
         }
      }

      /// <summary>
      /// An empty date leaves the cells empty, and a date with no time of day shows as the day
      /// alone.
      /// </summary>
      public DateTime Date
      {
         set {
            if ( value != DateTime.MinValue )
            {
               range.Value = value;
               range.Style.NumberFormat.Format = (value.TimeOfDay == TimeSpan.Zero ? dateFormat : dateFormat + timeFormat);
            }
         }
      }
   }
}
