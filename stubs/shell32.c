/* Stand-in for the Windows shell's shell32.dll, which does not exist under Mono on Linux.
 * Each program's UtilMostRecentlyUsedFiles calls SHAddToRecentDocs to add a file to the
 * Windows shell's recent-documents list; there is no such list here, so the call does nothing.
 * The build compiles this file to libshell32.so beside each program, where Mono looks for
 * "shell32.dll". */
void SHAddToRecentDocs(unsigned int uFlags, const void *pv)
{
    (void)uFlags;
    (void)pv;
}
