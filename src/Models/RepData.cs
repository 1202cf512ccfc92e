/*
 * A server reply: {"resultData": ...}. resultData holds the reply's value, a bool for the ID check
 * and the join, an object for the terms.
 */
namespace N웹사이트트래픽증가프로그램.Models
{
    public class RepData
    {
        public object resultData { get; set; }
    }
}
