using Xunit;
public class SmokeTest { [Fact] public void Runs() { Freeplan.UtilMostRecentlyUsedFiles.SHAddToRecentDocs(3, "/tmp/x"); } }
