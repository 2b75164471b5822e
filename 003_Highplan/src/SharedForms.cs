// Artplan's recent-files dialog (001_Artplan/src/Artplan/frmSelectFile.cs) is built into Highplan
// as well. Built here, the UtilMostRecentlyUsedFiles it names is Highplan's list.
global using frmSelectFile = Artplan.frmSelectFile;
global using UtilMostRecentlyUsedFiles = Highplan.UtilMostRecentlyUsedFiles;
