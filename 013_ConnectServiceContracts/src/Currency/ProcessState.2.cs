/*
 * Numbered processing stages, from properties through deletion, with explicit values 0 to 4.
 */
namespace Connect.Service.Contracts.Currency {
    public enum ProcessState : int {
        Properties = 0,
        Crawl = 1,
        DeepObjects = 2,
        FullContent = 3,
        Delete = 4,
    }
}
