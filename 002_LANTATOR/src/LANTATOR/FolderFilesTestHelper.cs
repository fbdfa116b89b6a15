/*
 * Builds and maintains an in-memory DataSet that lists tester result files found on disk.
 * GetPopulatedFolderFilesDataSet maps each path's extension to a tester type and adds rows to four
 * related tables: Testers, Folders, FolderFiles and TesterFiles. Callers then run
 * ApplyRecordCounts to fill the totals that GetTotalTestCount sums, ApplyRedundancyCheck to mark
 * jobs already in a project, and ApplyFilter to swap a table for a filtered copy. The static
 * StopDataSetPrepare flag is shared by every instance and can stop population between files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Collections;
using System.Xml.XPath;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace LANTATOR
{
    /// <summary>
    /// The only instance state is the indicator strings. The stop flag is static, so setting it
    /// affects every instance at once.
    /// </summary>
    class FolderFilesTestHelper
    {
        /// <summary>
        /// Substrings searched for in a file name to set its Status. The match is case-sensitive,
        /// and the pass marker is tested first.
        /// </summary>
        private string PassIndicator = "p.";
        private string FailIndicator = "f.";
        /// <summary>
        /// Exposed through UploadedYesIndicator and UploadedNoIndicator. ApplyRedundancyCheck
        /// writes the values from Utilities instead.
        /// </summary>
        private string UploadedYes = "Yes";
        private string UploadedNo = "No";

        public string UploadedYesIndicator { get { return UploadedYes; } }
        public string UploadedNoIndicator { get { return UploadedNo; } }
        /// <summary>
        /// Checked before each file during population. Nothing in this class sets it back to false,
        /// so a caller that sets it must clear it before the next run.
        /// </summary>
        private static bool _stopDataSetPrepare = false;
        public static bool StopDataSetPrepare { get { return _stopDataSetPrepare; } set { _stopDataSetPrepare = value; } }

        /// <summary>
        /// Starts from a fresh four-table DataSet with its relations, then fills it from the given
        /// paths. Returns null if population is stopped.
        /// </summary>
        public DataSet GetPopulatedFolderFilesDataSet(string[] FilesList)
        {
            DataSet FoldersAndFiles = GetFolderFileDataSet();
            FoldersAndFiles = GetPopulatedFolderFilesDataSet(FoldersAndFiles, FilesList);
            return FoldersAndFiles;
        }

        /// <summary>
        /// Appends to an existing data set, so repeated calls add more paths to the same tables.
        /// Rows are added parent first (Testers, then Folders, then FolderFiles), because the
        /// relation constraints reject a child row whose parent key is absent.
        /// </summary>
        public DataSet GetPopulatedFolderFilesDataSet(DataSet PopulatedDataset, string[] FilesList)
        {
            DataTable Testers = PopulatedDataset.Tables["Testers"];
            DataTable Folders = PopulatedDataset.Tables["Folders"];
            DataTable FolderFiles = PopulatedDataset.Tables["FolderFiles"];
            DataTable TesterFiles = PopulatedDataset.Tables["TesterFiles"];
            // IDs continue after the rows already present. With 3 FolderFiles rows and 2
            // TesterFiles rows, the first counted file gets ID 6.
            int ID = FolderFiles.Rows.Count + TesterFiles.Rows.Count;

            foreach (string Path in FilesList)
            {
                // Stopping returns null at once, but rows added before that stay in
                // PopulatedDataset.
                if (_stopDataSetPrepare) return null;
                // The type comes from the extension alone, e.g. "C:\Jobs\A\run1p.LT3" gives
                // "LanTEKIII".
                string DeviceType= GetDeviceStringFromFileType(System.IO.Path.GetExtension(Path));
                // A path rejected by IsValidFile adds no rows and uses no ID.
                if (!IsValidFile(DeviceType, Path)) continue;
                //Total File Count
                if (!IsRaw(DeviceType))
                    ID++;

                // Adds one Testers row per type. Tester Type is the unique parent key of two
                // relations, so it must not repeat. The values are the fixed names from
                // GetDeviceStringFromFileType, so this filter does no quote escaping.
                if (Testers.Select("[Tester Type]='" + DeviceType + "'").Length == 0)
                {
                    DataRow row = Testers.NewRow();
                    row["Tester Type"] = DeviceType;
                    row["Message"] = GetFileTypeMessage(DeviceType);
                    Testers.Rows.Add(row);

                }
                
                // For "C:\Jobs\A\run1p.LT3": CurrentFolder is "C:\Jobs\A", JobName is "A" and
                // GrandParentFolder is "C:\Jobs".
                string CurrentFolder = System.IO.Path.GetDirectoryName(Path);
                string JobName = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Path));
                string GrandParentFolder = System.IO.Path.GetDirectoryName(CurrentFolder);

                // LanTEK types are grouped by folder into Folders and FolderFiles; any other type
                // becomes a single TesterFiles row.
                if (DeviceType.Contains("LanTEK"))
                {                    
                    {
                        // Raw files are grouped under the grandparent folder. For example,
                        // "C:\Jobs\A\raw\x.itf" is listed under "C:\Jobs\A", while JobName stays
                        // "raw".
                        CurrentFolder = DeviceType.Contains("Raw") ? GrandParentFolder : CurrentFolder;                        
                        // Single quotes are doubled so a folder name containing one does not break
                        // the Select expression. Dir Name is the unique parent key of the
                        // FolderFiles relation, so each folder is added once.
                        if (Folders.Select("[Dir Name]='" + (CurrentFolder ?? "").Replace("'", "''") + "'").Length == 0)
                        {
                            DataRow row = Folders.NewRow();
                            row["Tester Type"] = DeviceType;
                            row["Dir Name"] = CurrentFolder;
                            row["Job Name"] = JobName;
                            row["Type of Tests"] = GetDeviceStringFromFileType(System.IO.Path.GetExtension(Path));
                            row["Root Path"] = GrandParentFolder;
                            Folders.Rows.Add(row);
                        }
                        // Adding fails when the Path is already in the table, since Path is
                        // unique. The file is then skipped, and ID is stepped back so the next
                        // file reuses the number.
                        try
                        {
                            DataRow row = FolderFiles.NewRow();
                            row["ID"] = ID;
                            row["Dir Name"] = CurrentFolder;
                            row["File Name"] = System.IO.Path.GetFileNameWithoutExtension(Path);
                            // Each LanTEK file counts as one test. ApplyRecordCounts later totals
                            // them per folder by counting child rows.
                            row["Test Count"] = 1;
                            row["Status"] = GetPassFailStatus(System.IO.Path.GetFileName(Path));
                            row["Path"] = Path;
                            FolderFiles.Rows.Add(row);
                        }
                        catch
                        {
                            ID--;
                        }
                    }
                }
                else
                {
                        // The count is read from inside the file. A file that cannot be read, or
                        // whose Path is already listed, throws into the catch, which skips it and
                        // steps ID back.
                        try
                        {
                            DataRow row = TesterFiles.NewRow();
                            row["ID"] = ID;
                            row["Tester Type"] = DeviceType;
                            // Dir Name here is one level above the file's folder, e.g. "C:\Jobs"
                            // for "C:\Jobs\A\r.xml".
                            row["Dir Name"] = System.IO.Path.GetDirectoryName(CurrentFolder);
                            row["File Name"] = System.IO.Path.GetFileNameWithoutExtension(Path);
                            row["Test Count"] = SignalTEKFileReader.GetSignalTEKTestCount(Path);
                            row["Status"] = GetPassFailStatus(System.IO.Path.GetFileName(Path));
                            row["Path"] = Path;
                            TesterFiles.Rows.Add(row);
                        }
                        catch
                        {
                            ID--;
                        }
                }
            }
            // Returns the same DataSet that was passed in, now holding the new rows.
            return PopulatedDataset;
        }

        //Directory Name Preparation
        private string PrepareDirectoryName(string OriginalDirectoryName, DataTable SearchTable)
        {
            // Counts rows whose Dir Name starts with the given name, since Like with a trailing
            // "*" is a prefix match. With "C:\A" and "C:\AB" present, count is 2 and the result is
            // "C:\A-2". With no match, the name is returned unchanged.
            int count =SearchTable.Select("[Dir Name] Like '" + (OriginalDirectoryName ?? "").Replace("'", "''") + "*'").Length;

            if (count == 0)
                return OriginalDirectoryName;
            
            return OriginalDirectoryName + "-" + count;
        }

        /// <summary>
        /// Joins names with commas, Folders job names first and then TesterFiles file names, e.g.
        /// "A,B,run7". An empty data set gives "".
        /// </summary>
        public static string GetJobNames(DataSet DataSet)
        {
            string JobNames = "";

            foreach (DataRow row in DataSet.Tables["Folders"].Rows)
            {
                JobNames = JobNames == "" ? row["Job Name"].ToString() : JobNames + "," + row["Job Name"].ToString();
            }

            foreach (DataRow row in DataSet.Tables["TesterFiles"].Rows)
            {
                JobNames = JobNames == "" ? row["File Name"].ToString() : JobNames + "," + row["File Name"].ToString();
            }

            return JobNames;
        }

        /// <summary>
        /// Tables are added before relations, because a DataRelation needs both tables in the same
        /// DataSet. Each relation also adds a unique constraint on its parent column and a foreign
        /// key on its child column.
        /// </summary>
        private DataSet GetFolderFileDataSet()
        {
            DataSet ret = new DataSet();
            ret.Tables.Add(GetTesterTypesDataTable());
            ret.Tables.Add(GetFolderDataTable());
            ret.Tables.Add(GetDirFileDataTable());
            ret.Tables.Add(GetTesterFileDataTable());
            // Relations join by column position, so column order is binding. Tester Type must stay
            // first in Testers, Folders and TesterFiles; Dir Name must stay second in Folders and
            // first in FolderFiles.
            ret.Relations.Add(new DataRelation("TesterTypesLT", ret.Tables["Testers"].Columns[0], ret.Tables["Folders"].Columns[0]));
            ret.Relations.Add(new DataRelation("TesterTypeST", ret.Tables["Testers"].Columns[0], ret.Tables["TesterFiles"].Columns[0]));
            ret.Relations.Add(new DataRelation("FolderFiles", ret.Tables["Folders"].Columns[1], ret.Tables["FolderFiles"].Columns[0]));
            return ret;
        }

        /// <summary>
        /// Total Test Count and Uploadable Test Count stay null until ApplyRecordCounts fills them.
        /// </summary>
        private DataTable GetTesterTypesDataTable()
        {
            DataTable TesterTypes = new DataTable()
            {
                Columns =
                {
                    {"Tester Type", typeof(string)},
                    {"Total Test Count", typeof(int)},
                    {"Uploadable Test Count", typeof(int)},
                    {"Message", typeof(string)}
                },
                TableName = "Testers"
            };

            return TesterTypes;
        }

        /// <summary>
        /// ApplyRecordCounts fills Test Count, StartID and EndID from the folder's FolderFiles
        /// rows. ApplyRedundancyCheck fills Already Uploaded and Message.
        /// </summary>
        private DataTable GetFolderDataTable()
        {
            DataTable Folders = new DataTable()
            {
                Columns =
                {
                    {"Tester Type", typeof(string)},
                    {"Dir Name", typeof(string)},
                    {"Job Name", typeof(string)},
                    {"Type of Tests", typeof(string)},
                    {"Test Count", typeof(int)},
                    {"Root Path", typeof(string)},
                    {"Already Uploaded", typeof(string)},
                    {"Message", typeof(string)},
                    {"StartID", typeof(int)},
                    {"EndID", typeof(int)}
                },
                TableName = "Folders"
            };

            return Folders;
        }

        /// <summary>
        /// Also supplies the empty schema that ApplyFilter uses when a filter matches no rows.
        /// </summary>
        private DataTable GetDirFileDataTable()
        {
            DataTable DirFiles = new DataTable();
            DirFiles.Columns.Add("Dir Name", typeof(string));
            DirFiles.Columns.Add("File Name", typeof(string));
            DirFiles.Columns.Add("Test Count", typeof(int));
            DirFiles.Columns.Add("Status", typeof(string));
            DirFiles.Columns.Add("Path", typeof(string));
            DirFiles.Columns.Add("Message", typeof(string));
            DirFiles.Columns.Add("ID", typeof(int));
            // Rejecting duplicate paths here is what lets the try blocks during population skip
            // files already listed.
            UniqueConstraint DirFilesUniqueConstraint = new UniqueConstraint(new DataColumn[] { DirFiles.Columns["Path"] });
            DirFiles.Constraints.Add(DirFilesUniqueConstraint);
            DirFiles.TableName = "FolderFiles";            
            return DirFiles;
        }

        /// <summary>
        /// Same unique Path rule as FolderFiles. Tester Type comes first because the TesterTypeST
        /// relation joins on column 0.
        /// </summary>
        private DataTable GetTesterFileDataTable()
        {
            DataTable Files = new DataTable();
            Files.Columns.Add("Tester Type", typeof(string));
            Files.Columns.Add("Dir Name", typeof(string));
            Files.Columns.Add("File Name", typeof(string));
            Files.Columns.Add("Status", typeof(string));
            Files.Columns.Add("Test Count", typeof(int));
            Files.Columns.Add("Path", typeof(string));
            Files.Columns.Add("Already Uploaded", typeof(string));
            Files.Columns.Add("Message", typeof(string));
            Files.Columns.Add("ID", typeof(int));
            UniqueConstraint FilesUniqueConstraint = new UniqueConstraint(new DataColumn[] { Files.Columns["Path"] });
            Files.Constraints.Add(FilesUniqueConstraint);
            Files.TableName = "TesterFiles";
            return Files;
        }

        /// <summary>
        /// "run1p.LT3" gives "Passed", "run2f.LT3" gives "Failed", and a name with neither marker
        /// gives "Unknown". A name holding both gives "Passed".
        /// </summary>
        private string GetPassFailStatus(string FileName)
        {
            if (FileName.Contains(PassIndicator))
            {
                return "Passed";
            }
            else if (FileName.Contains(FailIndicator))
            {
                return "Failed";
            }
            else
            {
                return "Unknown";
            }
        }
        /// <summary>
        /// Comparison ignores case, so ".lt3" and ".LT3" both give "LanTEKIII". A path with no
        /// extension gives "" here, which maps to "Unknown".
        /// </summary>
        private string GetDeviceStringFromFileType(string FileTypeExtensionName)
        {
            if (string.Compare(FileTypeExtensionName, ".LT3", true) == 0)
            { return "LanTEKIII"; }
            else if (string.Compare(FileTypeExtensionName, ".LT2", true) == 0)
            { return "LanTEKII"; }
            else if (string.Compare(FileTypeExtensionName, ".LT1", true) == 0)
            { return "LanTEKI"; }
            else if (string.Compare(FileTypeExtensionName, ".itf", true) == 0)
            { return "LanTEKI Raw"; }
            else if (string.Compare(FileTypeExtensionName, ".xml", true) == 0)
            { return "SignalTEK"; }
            else
            { return "Unknown"; }
        }
        /// <summary>
        /// True for any type name containing "Raw", which in this mapping is only "LanTEKI Raw".
        /// </summary>
        public static bool IsRaw(string FileType)
        {
            if (FileType.Contains("Raw"))
            { return true; }
            else
                return false;
        }
        /// <summary>
        /// Raw types get the translated text from Utilities.TS; every other type gets "".
        /// </summary>
        private string GetFileTypeMessage(string FileType)
        {
            if (IsRaw(FileType))
            {
                
                return Utilities.TS.FilGrpConvUplSepLNTKAdd;
            }
            return "";
        }
        /// <summary>
        /// Accepts a file only when its type name contains "LanTEK"; the path itself is not
        /// inspected.
        /// </summary>
        private bool IsValidFile(string FileType, string Path)
        {
            if (FileType.Contains("LanTEK"))
                return true;
            return false;
        }

        /// <summary>
        /// This Function updates all the Test Counts for  the individual Directories, as well as the different Tester Types
        /// </summary>
        /// <param name="FoldersAndFiles"></param>
        /// <returns></returns>
        public DataSet ApplyRecordCounts(DataSet FoldersAndFiles)
        {
            // Walks the relations in which Folders is the parent; in a set from
            // GetFolderFileDataSet that is only FolderFiles.
            foreach (DataRelation OuterDataRelation in FoldersAndFiles.Tables["Folders"].ChildRelations)
            {
                foreach (DataRow row in FoldersAndFiles.Tables["Folders"].Rows)
                {
                    DataRow[] ChildrenRows = row.GetChildRows(OuterDataRelation);
                    int ChildrenRowSize = ChildrenRows.Length;
                    // With child IDs 4, 5 and 6, Test Count is 3, StartID 4 and EndID 6. A folder
                    // with no files gets 0 and keeps null IDs.
                    row["Test Count"] = ChildrenRowSize;
                    if (ChildrenRowSize > 0)
                    {
                        // StartID and EndID come from the first and last child rows in row order,
                        // which are the lowest and highest IDs only when files were added in ID
                        // order.
                        row["StartID"] = ChildrenRows[0]["ID"].ToString();
                        row["EndID"] = ChildrenRows[ChildrenRowSize - 1]["ID"].ToString();
                    }
                }
            }
            foreach (DataRow OuterRow in FoldersAndFiles.Tables["Testers"].Rows)
            {
                // Raw tester rows keep null totals.
                if (IsRaw(OuterRow["Tester Type"].ToString()))
                {
                }
                else
                {
                    //not raw
                    try
                    {
                        int LTTotal = 0;
                        int LTIncludeRaw = 0;
                        int ByOtherTestersTotal = 0;
                        int ByOtherTestersIncludeRaw = 0;

                        // Compute sums Test Count over the rows that match the tester type, and
                        // yields DBNull when none match; ConvertIsNullZero turns that into 0. For
                        // LanTEKIII folders with counts 3 and 2 and no TesterFiles rows, both
                        // totals become 5.
                        LTTotal = ConvertIsNullZero(FoldersAndFiles.Tables["Folders"].Compute("SUM([Test Count])", " [Tester Type]='" + OuterRow["Tester Type"] + "'"));
                        LTIncludeRaw = ConvertIsNullZero(FoldersAndFiles.Tables["Folders"].Compute("SUM([Test Count])", " [Tester Type]='" + OuterRow["Tester Type"] + "'"));

                        ByOtherTestersTotal = ConvertIsNullZero(FoldersAndFiles.Tables["TesterFiles"].Compute("SUM([Test Count])", " [Tester Type]='" + OuterRow["Tester Type"] + "'"));
                        ByOtherTestersIncludeRaw = ConvertIsNullZero(FoldersAndFiles.Tables["TesterFiles"].Compute("SUM([Test Count])", " [Tester Type]='" + OuterRow["Tester Type"] + "'"));

                        // Any exception here leaves this tester's counts unchanged and moves on to
                        // the next row.
                        OuterRow["Total Test Count"] = LTTotal + ByOtherTestersTotal;
                        OuterRow["Uploadable Test Count"] = LTTotal + ByOtherTestersTotal;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            return FoldersAndFiles;
        }

        /// <summary>
        /// Sums Total Test Count over all Testers rows. SUM skips rows still null, such as raw
        /// types, and a DBNull result gives 0. Run ApplyRecordCounts first, or every row is null.
        /// </summary>
        public int? GetTotalTestCount(DataSet FoldersAndFiles)
        {
            if (FoldersAndFiles == null)
                return null;
            else
                return ConvertIsNullZero(FoldersAndFiles.Tables["Testers"].Compute("SUM([Total Test Count])", ""));
        }

        /// <summary>
        /// This function marks every Directory and Tester File as already uploaded or not, by checking whether
        /// its Job Name exists in the root of the Project
        /// </summary>
        /// <param name="Project"></param>
        /// <param name="FolderAndFiles"></param>
        /// <returns></returns>
        public DataSet ApplyRedundancyCheck(LRSProject Project, DataSet FolderAndFiles)
        {
            // Folders are matched by Job Name and TesterFiles by File Name, the same fields
            // GetJobNames lists.
            try
            {
                foreach (DataRow row in FolderAndFiles.Tables["Folders"].Rows)
                {
                    string UploadedStatus = Project.ContainsinRoot(row["Job Name"].ToString()) ? Utilities.UploadedYes : Utilities.UploadedNo;
                    row["Already Uploaded"] = UploadedStatus;

                    // Already uploaded jobs get the acceptance-criteria text; the rest get the
                    // ready-to-upload text.
                    row["Message"] = UploadedStatus == "Yes" ? Utilities.TS.JobAlrdyUplAccCriteria : Utilities.TS.ReadyToUpload;
                }

                foreach (DataRow row in FolderAndFiles.Tables["TesterFiles"].Rows)
                {
                    string UploadedStatus = Project.ContainsinRoot(row["File Name"].ToString()) ? Utilities.UploadedYes : Utilities.UploadedNo;
                    row["Already Uploaded"] = UploadedStatus;
                    row["Message"] = UploadedStatus == "Yes" ? Utilities.TS.JobAlrdyUplAccCriteria : Utilities.TS.ReadyToUpload;
                }
                return FolderAndFiles;
            }
            catch (Exception ex)
            {
                // On any exception the message is shown and null is returned, so callers must
                // check for null. Rows changed before the failure stay changed.
                System.Windows.Forms.MessageBox.Show(ex.Message + "   - 1");
                return null;
            }
        }


        /// <summary>
        /// Filters the View with No Callback by Directly Read the List of Files in The View list
        /// </summary>
        /// <param name="DataSet"></param>
        /// <param name="StoredTable"></param>
        /// <param name="FilterString"></param>
        /// <returns></returns>
        public DataSet ApplyFilter(DataSet DataSet, DataTable StoredTable, string FilterString)
        {
            // FilterString uses DataTable.Select syntax, e.g. "[Status]='Failed'", and an invalid
            // expression throws out of this method. StoredTable is only read.
            IEnumerable<DataRow> EnumADR = StoredTable.Select(FilterString);

            DataTable dt;
            // Only finds out whether anything matched, stopping at the first row.
            short count = 0;
            foreach (DataRow row in EnumADR)
            {
                count++; break;
            }

            // CopyToDataTable throws on an empty sequence, so no match gets a blank table with the
            // FolderFiles schema instead.
            if (count == 0) dt = GetDirFileDataTable();
            else dt = EnumADR.CopyToDataTable<DataRow>();
            
            // A DataSet will not remove a table that still takes part in relations or constraints,
            // so those are dropped first.
            RemoveTableRelationShips(DataSet.Tables[StoredTable.TableName]);
            DataSet.Tables.Remove(StoredTable.TableName);
            // The copy takes the stored table's name, so lookups by name and the relation rebuild
            // find it.
            dt.TableName = StoredTable.TableName;
            DataSet.Tables.Add(dt);
            CreateTableRelationShips(DataSet, dt);
            return DataSet;
        }

        

        /// <summary>
        /// This function is used to remove table relationships before the table is removed
        /// temporarily for the application of Filters.
        /// </summary>
        /// <param name="Table"></param>
        /// <returns></returns>
        private bool RemoveTableRelationShips(DataTable Table)
        {
            try
            {
                if (Table != null)
                {
                    // Walks backward because RemoveAt shifts later items. Each child table's
                    // constraint named after the relation is removed before the relation itself.
                    for (int i = Table.ChildRelations.Count - 1; i >= 0; i--)
                    {
                        Table.ChildRelations[i].ChildTable.Constraints.Remove(Table.ChildRelations[i].RelationName);
                        Table.ChildRelations.RemoveAt(i);
                    }
                    // Then clears whatever relations and constraints remain on either side of the
                    // table. A null table or any exception gives false.
                    Table.ChildRelations.Clear();
                    Table.ParentRelations.Clear();
                    Table.Constraints.Clear();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This function is used to create table relationships for the newly formed Filtered table
        /// </summary>
        /// <param name="DataSet"></param>
        /// <param name="Table"></param>
        /// <returns></returns>
        private bool CreateTableRelationShips(DataSet DataSet, DataTable Table)
        {
            try
            {
                if (Table != null)
                {
                    // Only FolderFiles is reconnected, to Folders by Dir Name; other tables get no
                    // relation and return false. If a filtered row's Dir Name is missing from
                    // Folders, creating the relation throws and false is returned.
                    if (Table.TableName == "FolderFiles")
                    {
                        DataSet.Relations.Add(new DataRelation("FolderFiles", DataSet.Tables["Folders"].Columns[1], DataSet.Tables["FolderFiles"].Columns[0]));
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// DBNull, and any value Convert.ToInt32 cannot convert, both give 0, e.g. a SUM over no
        /// rows.
        /// </summary>
        private int ConvertIsNullZero(object Value)
        {
            try
            {
                if (Convert.IsDBNull(Value))
                    return 0;
                else
                    return Convert.ToInt32(Value);
            }
            catch
            {
                return 0;
            }
        }
        
    }



}
