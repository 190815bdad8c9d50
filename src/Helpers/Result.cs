/*
 * Carries an operation outcome as a Status, a string Code and a Message. IsSuccess is derived from
 * Status alone. The generic subclass adds a Data payload, and static Ok and Fail factories fill in
 * the defaults.
 */
namespace CreditLife.Helpers;

public class Result
{
    /// <summary>
    /// Code is not consulted here: Fail("x", "200") still reports false.
    /// </summary>
    public bool IsSuccess => Status == ResultStatus.Success;
    public ResultStatus Status { get; set; }

    public string Code { get; set; } = "200";
    public string Message { get; set; } = "Success";

    public Result(ResultStatus status, string message, string code = "200")
    {
        Code = code;
        Status = status;
        Message = message;
    }

    public static Result Ok(string msg = "Success") =>
        new Result(ResultStatus.Success, msg, "200");

    public static Result Fail(string msg, string code = "500") =>
        new Result(ResultStatus.Error, msg, code);
}

public class Result<T> : Result
{
    public T? Data { get; set; }

    public Result(ResultStatus status, string message, string? code, T? data) : base(status, message, code)
    {
        Data = data;
    }
    public static Result<T> Ok(T data, string msg = "Success") =>
        new Result<T>(ResultStatus.Success, msg, "200", data);

    /// <summary>
    /// The new modifier hides the base Fail so that callers get a Result&lt;T&gt;, with Data left
    /// at default.
    /// </summary>
    public static new Result<T> Fail(string msg, string code = "500") =>
        new Result<T>(ResultStatus.Error, msg, code, default);

}
