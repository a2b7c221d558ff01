/*
 * Enumerations for connection state, upload status, log entry types and horizontal and vertical
 * alignment.
 */
namespace gupr
{
  public enum FlickrState { OnLine, OffLine, NoAuth, Other }
  public enum UploadStatus { Unknown, Upload, Update }
  public enum LogType { Normal, Error, Warning }
  public enum HorizontalAlign { Right, Center, Left}
  public enum VerticalAlign { Bottom, Top, Center }
}
