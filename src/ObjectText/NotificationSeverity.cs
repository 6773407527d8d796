/*
 * Notification severity levels; values follow declaration order: Info 0, Error 1, Warning 2.
 */
namespace ObjectText;

public enum NotificationSeverity
{
    Info,
    Error,
    Warning
}
