/*
 * Wraps a sample's text, which ToString returns unchanged; the type also keys the sample
 * dictionary in HttpConfiguration.Properties.
 */
namespace HuntSmart.Areas.HelpPage
{
    public class TextSample
    {
        public TextSample(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
