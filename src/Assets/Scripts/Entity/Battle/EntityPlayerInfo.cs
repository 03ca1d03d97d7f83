/*
 * Car stats plus a player name and icon id, which Convert2PlayerInfo turns into a PlayerInfo for a
 * race slot.
 */
using UnityEngine;

public class EntityPlayerInfo : EntityCarInfo {

	public EntityPlayerInfo(){}

	public string name{ get; set;}

	public int icon{ get; set;}

	/// <summary>
	/// Returns null when no car matches the alias id. Otherwise this entity's stats replace the
	/// car's, both on the PlayerInfo and on its new CarInfo.
	/// </summary>
	public PlayerInfo Convert2PlayerInfo(int position){
		PlayerInfo playerInfo = new PlayerInfo ();
		playerInfo.LevelId = LevelInfoModel.GetSelected ().Id;
		playerInfo.Position = position;

		CarInfo carInfo = CarInfoModel.GetCarInfoByAlias (this.id);
		if (carInfo == null) {
			return null;
		}
		playerInfo.CarId = carInfo.Id;
		playerInfo.CarInfo = new CarInfo (carInfo);

		playerInfo.Name = this.name;

		// An unknown icon id leaves ImgHead unset.
		HeadInfo headInfo = HeadInfoModel.GetHeadInfoById (this.icon);
		if (headInfo != null) {
			playerInfo.ImgHead = headInfo.Name;
		}

		// Each conversion draws a fresh random value between 60 and 90.
		playerInfo.Intelligent = Random.Range (60f, 90f);

		playerInfo.MaxSpeed = this.speed;
		playerInfo.Accele = this.accel;
		playerInfo.Control = this.control;
		playerInfo.Crash = this.power;


		playerInfo.CarInfo.PaintCurrent = null;
		playerInfo.CarInfo.MaxSpeed = playerInfo.MaxSpeed;
		playerInfo.CarInfo.Accele = playerInfo.Accele;
		playerInfo.CarInfo.Control = playerInfo.Control;
		playerInfo.CarInfo.Crash = playerInfo.Crash;

		return playerInfo;
	}
}
