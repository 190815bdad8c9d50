/*
 * Same members as CreditLife.Common.ResultStatus, but a separate type, not interchangeable without
 * conversion.
 */
namespace CreditLife.Helpers; 

public enum ResultStatus { Success, Error, Warning, Info }
