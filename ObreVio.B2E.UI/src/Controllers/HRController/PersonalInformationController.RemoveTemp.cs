/*
 * Deletes one uploaded temporary file, picked by index from a client-sent JSON list, and returns
 * that entry's name, temp path and index as JSON. Before deleting, it resolves the path and
 * rejects any path that is not inside the system temp directory.
 */
using ObreVio.Lib;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class PersonalInformationController : LHrController
    {
        #region UploadImage

        public ActionResult RemoveTemp(string[] fileNames, string tempFiles, int index)
        {
            // Each entry needs fileName and tempFile properties.
            var tempFileArray = JsonConvert.DeserializeObject<dynamic>(tempFiles);

            string fileName = tempFileArray[index]["fileName"];
            string tempPath = Path.GetTempPath();

            string tempFile = string.Format("{0}\\{1}", tempPath, tempFileArray[index]["tempFile"]);

            string baseFullPath = Path.GetFullPath(tempPath);
            // The trailing separator stops a sibling such as "/tmp2" from passing the "/tmp/"
            // prefix check.
            if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFullPath += Path.DirectorySeparatorChar;
            }
            string tempFullPath = Path.GetFullPath(tempFile);
            // Paths that resolve outside temp, for example through "..", are rejected here.
            if (!tempFullPath.StartsWith(baseFullPath, System.StringComparison.OrdinalIgnoreCase))
            {
                return BadRequest();
            }

            System.IO.File.Delete(tempFullPath);

            // GetFileName strips any directory part from the client's name, while tempFile is the
            // joined path before resolving.
            return Json(new { fileName = Path.GetFileName(fileName), tempFile = tempFile, index = index });
        }

        #endregion
    }
}
