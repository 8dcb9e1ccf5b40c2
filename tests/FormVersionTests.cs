using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Ralnetra.HtmlDiff.Tests
{
    public class FormVersionTests
    {
        [Fact]
        public void TheDialogShowsTheProgramsNameAndVersion()
        {
            var assembly = typeof(FormVersion).Assembly;
            using (var form = new FormVersion())
            {
                form.Show();
                var texts = form.Controls.Cast<Control>().Select(c => c.Text).ToList();

                // The product name is a whole label text, but the version is only contained in
                // one, since the label prefixes it.
                Assert.Contains(assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, texts);
                Assert.Contains(texts, t => t.Contains(assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion));
            }
        }
    }
}
