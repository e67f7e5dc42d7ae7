/*
 * Service access is either private (0) or public (1).
 */
namespace Connect.Service.Contracts.R2012 {
    public enum ServiceAccess : int {
        
        Private = 0,
        
        Public = 1,
    }
}
