using System;
using System.Reflection;
using Xunit;

namespace Tests.Artplan
{
    public class StartTest
    {
        // Launcher.Main reads its first constant before any window exists. The constant table is
        // not part of this source, so the start stops there, and says why.
        [Fact]
        public void StartStopsAtTheMissingConstantTable()
        {
            Type launcher = typeof(global::Artplan.mdiMain).Assembly.GetType("Launcher");
            MethodInfo main = launcher.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new string[0] }));

            Assert.IsType<InvalidOperationException>(e.InnerException);
            Assert.Contains("constant table is not part of this source", e.InnerException.Message);
        }
    }
}
