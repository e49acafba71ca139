/*
 * Checks that the assembly's compiled WPF resources hold window1.baml at their root. A startup URI
 * naming Window1 depends on finding it there.
 */
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using HealthyHitsujiWpf.Model.Content;
using Xunit;

namespace HealthyHitsuji.Tests
{
    public class StartupTests
    {
        [Fact]
        public void startupUriWindow1FindsItsBamlAtTheResourcesRoot()
        {
            var names = new List<string>();
            // The application assembly is reached through UiModelFactry.
            using (var reader = new ResourceReader(typeof(UiModelFactry).Assembly.GetManifestResourceStream("HealthyHitsujiWpf.g.resources")))
            {
                IDictionaryEnumerator entry = reader.GetEnumerator();
                while (entry.MoveNext())
                {
                    names.Add((string)entry.Key);
                }
            }
            Assert.Contains("window1.baml", names);
        }
    }
}
