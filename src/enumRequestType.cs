/*
 * Defines two request kinds as enum values, distinguishing get from post.
 */
namespace DockingWeb
{
    public enum enumRequestType
    {
        /// <summary>
        /// As the first member, this is 0 and the default.
        /// </summary>
        RequestType_Get,
        RequestType_Post
    }
}
