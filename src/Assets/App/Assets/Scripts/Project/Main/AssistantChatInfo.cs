/// <summary>
/// Holds one assistant chat line: an id, scene and method strings used as lookup keys, and the i18n
/// key of its text. The int-scene constructor stores the number as a decimal string, so scene 3
/// becomes "3".
/// </summary>
public class AssistantChatInfo
{
	public enum SceneEnum {
		main,
		upgrade,
		coup
	};
	public enum MethodEnum {
		random,
		time,
		rank,
		impact,
		survivor,
		coin,
		drift,
		general
	};
	private int id;
	private string scene;
	private string method;
	private int chatId;
	
	public AssistantChatInfo(int id, string scene, string method, int chatId)
	{
		this.id = id;
		this.scene = scene;
		this.method = method;
		this.chatId = chatId;
	}

	public AssistantChatInfo(int id, int scene, string method, int chatId) : this(id, scene.ToString(), method, chatId)
	{
	}

	public int Id{
		get{return id;}
		set{id = value;}
	}

	public string Scene{
		get{return scene;}
		set{scene = value;}
	}

	public string Method{
		get{return method;}
		set{method = value;}
	}

	public int ChatId{
		get{return chatId;}
		set{chatId = value;}
	}
}
