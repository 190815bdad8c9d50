/*
 * Wraps an operation's outcome as a status, a string code and a message, with Result<T> adding a
 * payload; Ok uses code "200" and Fail defaults to "500".
 */
namespace CreditLife.Common;

public enum ResultStatus { Success, Error, Warning, Info }

public class Result
{
    public ResultStatus Status { get; set; }
    public string Code { get; set; } = "200";
    public string Message { get; set; } = "Success";
    /// <summary>
    /// Only Success counts; Warning and Info both give false.
    /// </summary>
    public bool IsSuccess => Status == ResultStatus.Success;

    public Result(ResultStatus status, string message, string code = "200")
    {
        Code = code;
        Status = status;
        Message = message;
    }

    public static Result Ok(string msg = "Success") => new(ResultStatus.Success, msg);
    public static Result Fail(string msg, string code = "500") => new(ResultStatus.Error, msg, code);
}

public class Result<T> : Result
{
    public T? Data { get; set; }

    public Result(ResultStatus status, string message, string code, T? data) : base(status, message, code)
    {
        Data = data;
    }

    public static new Result<T> Ok(T data, string msg = "Success") => new(ResultStatus.Success, msg, "200", data);
    /// <summary>
    /// Fail leaves Data at default: null for reference types, zero-like for value types.
    /// </summary>
    public static new Result<T> Fail(string msg, string code = "500") => new(ResultStatus.Error, msg, code, default);
}
