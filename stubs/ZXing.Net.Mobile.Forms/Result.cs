// Stands in for ZXing's Result: the text a scanned code holds.
namespace ZXing
{
    public class Result
    {
        public Result(string text) => Text = text;

        public string Text { get; }

        public override string ToString() => Text;
    }
}
