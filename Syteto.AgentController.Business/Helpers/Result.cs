namespace Syteto.AgentController.Business.Helpers;

/// <summary>
/// Outcome of an operation: the data on success, the error message on failure.
/// </summary>
public class Result<T>
{
    public bool IsSuccess { get; }
    public bool IsFailure => !IsSuccess;
    public T Data { get; }
    public string ErrorMessage { get; }

    private Result(bool isSuccess, T data, string errorMessage)
    {
        IsSuccess = isSuccess;
        Data = data;
        ErrorMessage = errorMessage;
    }

    public static Result<T> Success(T data) => new(true, data, null);

    public static Result<T> Failure(string errorMessage) => new(false, default, errorMessage);
}
