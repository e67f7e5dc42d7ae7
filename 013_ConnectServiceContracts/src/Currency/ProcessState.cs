/*
 * Five process states whose declaration order gives them the integer values 0 through 4.
 */
using System.CodeDom.Compiler;

namespace Connect.Service.Contracts.Currency
{
    public enum ProcessState
    {
        Properties,
        Crawl,
        DeepObjects,
        FullContent,
        Delete
    }
}
