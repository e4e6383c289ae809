using UnityEngine;

public class Share : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseUpAsButton()
	{
        // Title, body text and link are handed to the shared ShareSDK wrapper.
        ShareController.Instance.ShareSDKShare("绝命火柴人 ", "我已助绝命火柴人跑过蓝天，跑出火烧云，跑进夜晚，你也可以的，一起吧。", "http://www.baidu.com");
    }
}
