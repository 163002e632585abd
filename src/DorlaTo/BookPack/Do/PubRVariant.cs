/*
 * Holds the state of one package being opened: the book model, resources, user and the
 * commodity-specific reader. The paths are derived on each read from
 * GlobalVariant.Instance.UserDir and nest as Temp, then OPS, then database or resource, so a
 * change of UserDir moves them all. Assigning null to TempUserPackingRawEpubFileName builds a name
 * from EpubFileName, so EpubFileName has to be set first.
 */
using System.Collections.Generic;
using System.IO;
using DorlaTo.BookPack.Interface;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;

namespace DorlaTo.BookPack.Do
{
    /// <summary>
    /// State of one package being read. The package is unpacked into the user's Temp folder, so
    /// its material lies in Temp\OPS and its records in Temp\OPS\database.
    /// </summary>
    public class PubRVariant
    {
        private string tempUserPackingRawEpubFileName;

        public BookModel BookModel { get; set; }
        public IList<ResourceBase> Resources { get; set; }
        public app_user User { get; set; }
        /// <summary>
        /// Typed as the reader interface that Factory.CreateReadCommidityEx returns for a commodity
        /// type.
        /// </summary>
        public IReadCommidityEx ReadCommidityEx { get; set; }
        public string EpubFileName { get; set; }

        /// <summary>
        /// The decrypted epub. Setting null picks a free name for it in the packing folder.
        /// </summary>
        public string TempUserPackingRawEpubFileName
        {
            get { return tempUserPackingRawEpubFileName; }
            set
            {
                if (value != null)
                {
                    tempUserPackingRawEpubFileName = value;
                    return;
                }
                // For example, EpubFileName "book.epub" with Temp\book_raw_0.epub already present
                // gives Temp\book_raw_1.epub; the counter rises until a name is free. Only the
                // name is picked and no file is created, so two null assignments made before the
                // file is written get the same name.
                string name = Path.GetFileNameWithoutExtension(EpubFileName);
                string extension = Path.GetExtension(EpubFileName);
                int i = 0;
                do
                {
                    tempUserPackingRawEpubFileName = Path.Combine(TempUserPackingDir, name + "_raw_" + (i++).ToString() + extension);
                } while (File.Exists(tempUserPackingRawEpubFileName));
            }
        }

        public string TempUserPackingDir
        {
            // Recomputed on every read, so it follows the current UserDir and is never cached.
            get { return Path.Combine(GlobalVariant.Instance.UserDir, "Temp"); }
        }

        public string TempUserPackingOpsDirs
        {
            get { return Path.Combine(TempUserPackingDir, "OPS"); }
        }

        public string TempUserPackingDatabaseDir
        {
            get { return Path.Combine(TempUserPackingOpsDirs, "database"); }
        }

        public string TempUserPackingResourceDir
        {
            get { return Path.Combine(TempUserPackingOpsDirs, "resource"); }
        }

        public string TempUserPackingCover
        {
            get { return Path.Combine(TempUserPackingOpsDirs, "cover.png"); }
        }

        public string TempUserPackingChapter
        {
            get { return Path.Combine(TempUserPackingOpsDirs, "chapter.xml"); }
        }

        public string TempUserCommidity
        {
            get { return Path.Combine(TempUserPackingDatabaseDir, "commidity.xml"); }
        }

        public string TempUserCommidity_book
        {
            get { return Path.Combine(TempUserPackingDatabaseDir, "commidity_book.xml"); }
        }
    }
}
