/*
 * Handles Flickr authentication and upload progress display for a Windows Forms client through
 * FlickrNet. AskAuth gets a frob and opens the authorization page in the browser.
 * RetrieveAuthToken then trades that stored frob for a token and user name, so it must follow
 * AskAuth on the same instance. LogIn builds a client from the saved token, checks it, hooks
 * upload progress and loads the user's profile. Each method returns "OK" on success or a caught
 * exception's message.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using FlickrNet;

namespace gupr
{
  [Serializable ()]
  public class FlickrInterface
  {
    public string ApiKey = "YOUR_FLICKR_API_KEY";
    public string SharedSecret = "YOUR_FLICKR_SHARED_SECRET";
    string user = "";
    string authToken = "";
    public Flickr API;
    public Person CurrentUser;
    /// <summary>
    /// Set by AskAuth and read by RetrieveAuthToken, so it must stay unchanged between the two
    /// calls.
    /// </summary>
    string tempFrob;
    bool authentified = false;
    /// <summary>
    /// Serves as the 100% mark for the progress bar; at zero the bar value is left unchanged.
    /// </summary>
    public long CurrentFileSize = 0;
    public ToolStripProgressBar FileProgress;
    public Form GUI;

    public bool Authentified
		{
			set { this.authentified = value; }
			get { return authentified; }
		}

    public string User {
      get{ return user;}
      set{ user = value;}
    }
    public string AuthToken {
      get{ return authToken;}
      set{ authToken = value;}
    }
    public FlickrInterface()
    {
    }
    public string AskAuth() {
      string err = "";

      try {
         API = new Flickr(ApiKey, SharedSecret);
         tempFrob = API.AuthGetFrob(); 
         string url = API.AuthCalcUrl(tempFrob, AuthLevel.Write);
         System.Diagnostics.Process.Start(url);
         err = "OK";
      }
      catch(Exception e)
      {
        err = e.Message;
      }
      
      return err;
    }

    public string RetrieveAuthToken() {
      string err = "";

      API = new Flickr(ApiKey, SharedSecret);
      try
			{
        // Fails with a FlickrException if the user has not yet approved access in the browser.
        Auth auth = API.AuthGetToken(tempFrob);
        
				Authentified = true;
				Console.WriteLine("User authenticated successfully");
				Console.WriteLine("Authentication token received");
        API.AuthToken = auth.Token;    
        AuthToken = auth.Token;    
				Console.WriteLine("User id is " + auth.User.UserId);
        User  = auth.User.Username;
        err = "OK";
      }
      catch(FlickrNet.FlickrException ex)
      {
        err = ex.Message;
				Console.WriteLine("User did not authenticate you");
				Console.WriteLine(ex.ToString());
				Authentified = false;
	    }

      return err;
    }

    void API_OnUploadProgress(object sender, FlickrNet.UploadProgressEventArgs e)
		{
			System.Threading.Thread.Sleep(0);
			if (e.UploadComplete)
			{
        // Progress events may come from a worker thread, so control changes go through GUI.Invoke;
        // GUI and FileProgress must be set before uploading.
        GUI.Invoke((MethodInvoker)delegate{
          this.FileProgress.Visible = false;
          this.FileProgress.Value = 0;
          Application.DoEvents();
        });
        
			}
			else {
        GUI.Invoke((MethodInvoker)delegate{
          if (!this.FileProgress.Visible)
          {
            this.FileProgress.Visible = true;
            Application.DoEvents();
          }
          // Skipping counts above the file size keeps the value within 0 to 100, e.g. 512000 of
          // 2048000 bytes gives 25.
          if (e.Bytes <= this.CurrentFileSize)
          {
            if (this.CurrentFileSize > 0)
            {
  					  this.FileProgress.Value = (int)((e.Bytes * 100.0F) / this.CurrentFileSize);
            }
            Application.DoEvents();
          }      
        });
      }
    }
    
    public string LogIn() {
    
      try {
        API = new Flickr(ApiKey, SharedSecret, AuthToken);
        this.Authentified = API.IsAuthenticated;

				// Checks the token with the server and yields the user id that PeopleGetInfo
				// needs.
				Auth auth = API.AuthCheckToken(AuthToken);
        API.OnUploadProgress +=new Flickr.UploadProgressHandler(API_OnUploadProgress);

        this.CurrentUser = API.PeopleGetInfo(auth.User.UserId);

				return "OK";
			}
      catch (Exception e)
      {
        this.Authentified = false;
        return e.Message;
      }
    }

    public void Test() {
    }
  }
}
