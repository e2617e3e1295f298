#region Using Directives
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Windows.Forms;
using System.ComponentModel;
#endregion

namespace Dorlevel.Common.Windows.Misc
{
	/// <summary>
	/// Doküman tipleri belirli olduğundan bu veriler burada tanımlanıyor.
	/// Https/Http isteklerinde bu listelere göre doküman isteklerine izin ve istek server 
	/// indirilecek tipte dosyalarsa bu listeye bakılarak işlem yapılır.
	/// </summary>
	public class DocumentTypes
	{   /// <summary>
		/// Seçilen değer
		/// </summary>
		public NDocumentTypes NDocumentTypes { get; set; }

		/// <summary>
		/// Görünen değer
		/// </summary>
		public string DisplayName { get; set; }
		
		/// <summary>
		/// Görünen değeri döndürür.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
		public override string ToString()
		{
			return DisplayName;
		}

        /// <summary>
		/// Tüm doküman tiplerini string ile döndürür. Server settings lerde 
		/// compbox ve checklistbox içerisindeki itemlarının tüm dosya tipleri için doldurlmasını
		/// sağlar.
		/// </summary>
		public static string GetAllDocumentTypeID()
		{
			// A null selection makes the helper return every type's numeric value, joined by
			// commas.
			return DocumentTypeListtoString(null);
		}

		/// <summary>
		/// Seçilen dosya tiplerin bazı arayüzlerdeki gösterimlerinde kullanıldığı fonksıyon. 
		/// </summary>
		public static string GetSelectedDocumentTypeDescription(string val)
		{
			return DocumentTypeListtoString(val);
		}

		/// <summary>
		/// Seçilen tiplerin adlarını ; ile ayrılmış, seçim yoksa tüm tiplerin numaralarını
		/// virgüllerle ayrılmış karakter dizisi olarak döndürür.
		/// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Enum.GetValues(System.Type)")]
        static string DocumentTypeListtoString(string val)
		{
            // NDocumentTypes listesinde değişiklik olursa buradada listelenmesi değişebilir.
            var arrNDocs = Enum.GetValues(typeof(NDocumentTypes)) as NDocumentTypes[];
            if (arrNDocs != null)
            {
                // NSettingsdeki selectedItemsa göre List(string) oluştur.
                string[] fromVal=null;
                // Example: an enum with values 1, 2 and 3 and val "1,3" gives the names of types 1
                // and 3, each followed by ';'; a null or empty val gives "1,2,3".
                if (val != null && val.Length > 0)
                { fromVal = val.Split(','); }
                var valueResult = "";
                foreach (NDocumentTypes fItem in arrNDocs)
                {
                    // A match is against the decimal integer text, so " 1" with a space or "01"
                    // does not match.
                    if (fromVal != null && fromVal.Contains(Convert.ToString((int) fItem)))
                    {
                        valueResult += fItem + ";";
                    }
                    else if (fromVal == null)
                    {
                        // The comma goes before every number except the first, so there is no
                        // trailing separator.
                        if (valueResult.CompareTo("") != 0)
                            valueResult += "," + Convert.ToString((int) fItem);
                        else
                            valueResult += Convert.ToString((int) fItem);
                    }
                }
                return valueResult;
            }
            return "";
		}
        /// <summary>
        /// Girilen file ın windows design time server parametrelerine belirlenen destekli tiplerden olup olmadığının kontrol edilmesini sağlar.
        /// </summary>
		public static bool CheckIsFileTypeinParamList(string fileName,string fSelectedFileIDs)
		{
			string[] fromVal = null;
			// A null or empty ID list selects nothing, so the method returns false for every file.
			if (fSelectedFileIDs != null && fSelectedFileIDs.Length > 0)
			{ fromVal = fSelectedFileIDs.Split(','); }

			//Dosyanın uzantısını alır
			var chkFileExt = Path.GetExtension(fileName).Replace(".", "").ToUpper();
			// The extension is compared without its dot and in upper case against the enum member
			// name, so "a.pdf" matches a member named Pdf only when that member's ID is in the
			// list.
			var result = false;

            var arrNDocs = Enum.GetValues(typeof(NDocumentTypes)) as NDocumentTypes[];
		    if (arrNDocs != null)
            {
                foreach (var fItem in arrNDocs)
                {
                    if (fromVal!=null && fromVal.Contains(Convert.ToString((int)fItem)))
                    {
                        // fItem olarak gelen nsettings in documenttypeindeki ıd ler için fromVa listesindekilerle kıyaslar.
                        if (((NDocumentTypes)fItem).ToString().ToUpper().CompareTo(chkFileExt) == 0)
                        {
                            result = true;
                            break;
                        }
                    }
                } 
            }
		    return result;
		}
	}
}
