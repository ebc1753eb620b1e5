/*
 * An error code with heading and body text, ready for display.
 */
namespace CalveTix.Models
{
    public class ErrorDetail
    {
        public int ErrorCode { get; set; }
        public string ErrorHeading { get; set; }
        public string ErrorBody { get; set; }
    }
}
