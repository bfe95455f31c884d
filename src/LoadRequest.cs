/*
 * Represents the kinds of load request as records nested in and derived from LoadRequest, so a
 * caller passes one LoadRequest whose runtime type tells which kind of media it loads.
 */
using System.Collections.Generic;

namespace FCast.SenderSDK;

public record LoadRequest
{
    /// <summary>
    /// Url allows a null ResumePosition, while Content and Video require a number.
    /// </summary>
    public record Url(string ContentType, string UrlValue, double? ResumePosition, double? Speed, double? Volume, Metadata? Metadata, Dictionary<string, string>? RequestHeaders) : LoadRequest;
    public record Content(string ContentType, string ContentValue, double ResumePosition, double? Speed, double? Volume, Metadata? Metadata, Dictionary<string, string>? RequestHeaders) : LoadRequest;
    public record Video(string ContentType, string MediaUrl, double ResumePosition, double? Speed, double? Volume, Metadata? Metadata, Dictionary<string, string>? RequestHeaders) : LoadRequest;
    public record Image(string ContentType, string MediaUrl, Metadata? Metadata, Dictionary<string, string>? RequestHeaders) : LoadRequest;
    public record Playlist(PlaylistItem[] Items) : LoadRequest;
    public record CompanionResource(string ContentType, CompanionSource Source, double? ResumePosition, double? Speed, double? Volume, Metadata? Metadata) : LoadRequest;
    /// <summary>
    /// StartIndex is a byte, so it can only refer to indices 0 to 255, and null gives no starting
    /// index.
    /// </summary>
    public record Queue(QueueItem[] Items, byte? StartIndex) : LoadRequest;
}
