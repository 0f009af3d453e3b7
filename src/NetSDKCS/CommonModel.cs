/*
 * Defines int-backed enums that name video-recorder alarm codes, call callback states, camera
 * classes, colours, device capability switches, face attributes and intelligent-video event types.
 * A raw int turns into a member by a plain cast and back again. A code that has no member still
 * casts without error, shows as its bare number, and fails Enum.IsDefined. A member without a
 * written value is the previous line's value plus one. So line order sets codes only where values
 * are left out, and inserting a line there shifts every later unwritten code.
 */
namespace NetSDKCS
{
    // EM_ALARM_TYPE
    public enum EM_ALARM_TYPE
    {
        // define in the uplayer
        COMM_ALARM = 0x1100,			/* 通讯链路出错报警 */
        /// <summary>
        /// The unwritten values count up from COMM_ALARM at 0x1100. This member is 0x1101,
        /// DISK_FULL_ALARM 0x1102, DISK_ERROR_ALARM 0x1103, SOUND_DETECT_ALARM 0x1104 and
        /// ALARM_DECODER_ALARM 0x1105.
        /// </summary>
        SHELTER_ALARM,			        /* 遮挡报警       */
        DISK_FULL_ALARM,			    /* 硬盘满报警     */
        DISK_ERROR_ALARM,			    /* 硬盘出错报警     */
        SOUND_DETECT_ALARM,			    /* 伴音检测报警     */
        /// <summary>
        /// This ends the first run at 0x1105. The next written value jumps to 0x2101, so no member
        /// covers 0x1106 through 0x2100.
        /// </summary>
        ALARM_DECODER_ALARM,		    /*报警解码器报警*/

        // define in the daemon

        ALARM_ALARM_EX = 0x2101,            // 外部报警
        /// <summary>
        /// Counting on from ALARM_ALARM_EX at 0x2101 gives this member 0x2102, then VIDEOLOST
        /// 0x2103, SHELTER 0x2104, SOUND_DETECT 0x2105, DISKFULL 0x2106 and DISKERROR_ALARM_EX
        /// 0x2107.
        /// </summary>
        MOTION_ALARM_EX,                    // 动态检测报警
        VIDEOLOST_ALARM_EX,                 // 视频丢失报警
        /// <summary>
        /// It shares the word SHELTER with SHELTER_ALARM but not its value: this one is 0x2104 and
        /// that one is 0x1101, so they never compare equal.
        /// </summary>
        SHELTER_ALARM_EX,                   // 视频遮挡报警
        SOUND_DETECT_ALARM_EX,              // 音频检测报警
        DISKFULL_ALARM_EX,                  // 硬盘满报警
        DISKERROR_ALARM_EX,                 // 坏硬盘报警
        /// <summary>
        /// The written value skips 0x2108 and 0x2109, which no member takes. Counting then resumes
        /// from here, so URGENCY_ALARM_EX is 0x210B.
        /// </summary>
        ENCODER_ALARM_EX = 0x210A,          // 编码器报错
        URGENCY_ALARM_EX,                   // 抢劫报警
        WIRELESS_ALARM_EX,                  // 无线报警
        NEW_SOUND_DETECT_ALARM_EX,          // 新的音频检测报警，此报警有增益值
        /// <summary>
        /// This member lands on 0x210E by counting. The two ability members below follow as 0x210F
        /// and 0x2110.
        /// </summary>
        ALARM_DECODER_ALARM_EX,             // 报警解码器报警

        DECODER_DECODE_ABILITY,             // 解码器解码能力
        FDDI_DECODER_ABILITY,               // 光纤接口子卡能力

        /// <summary>
        /// The count continues here at 0x2111, with LOSTFOCUS_ALARM_EX at 0x2112 and OEMSTATE_EX at
        /// 0x2113.
        /// </summary>
        PANORAMA_SWITCH_ALARM_EX,           // 全景图拼图(画面抓取)
        LOSTFOCUS_ALARM_EX,                 // 失去对焦
        OEMSTATE_EX,                        // 设备部件信息更新

        /// <summary>
        /// DSP_ALARM_EX is 0x2114, and counting runs on to WINGDING_ALARM_EX at 0x2119. That is why
        /// the written 0x211A on TRAF_CONGESTION_ALARM_EX matches what counting alone would give.
        /// </summary>
        DSP_ALARM_EX,                       // DSP异常报警
        ATMPOS_BROKEN_EX,                   // ATM设备通讯中断报警
        RECORD_CHANGED_EX,                  // 录像状态改变
        CONFIG_CHANGED_EX,                  // 配置改变
        DEVICE_REBOOT_EX,                   // 设备重启
        WINGDING_ALARM_EX,                  // 开窗报警
        TRAF_CONGESTION_ALARM_EX = 0x211A,  // 交通拥挤报警
        /// <summary>
        /// This is the last unwritten member in the block and counts to 0x211B. From
        /// EQUIPMENT_FILL_ALARM_EX onward every member carries its own value.
        /// </summary>
        TRAF_EXCEPTION_ALARM_EX,            // 交通异常报警
        EQUIPMENT_FILL_ALARM_EX = 0x211C,   // 设备补光报警
        ALARM_ARM_DISARM_STATE = 0x211D,    // 布撤防状态
        ALARM_ACC_POWEROFF = 0x211E,        // 检测到ACC关闭，启动延时关机
        ALARM_3GFLOW_EXCEED = 0x211F,       // 3G流量超出预定值
        ALARM_SPEED_LIMIT = 0x2120,         // 车速超出预定值
        ALARM_VEHICLE_INFO_UPLOAD = 0x2121, // 为绕车检测设置的事件信息上传事件
        STATIC_ALARM_EX = 0x2122,           // 视频静态检测报警
        PTZ_LOCATION_EX = 0x2123,           // PTZ当前位置改变
        ALARM_CARD_RECORD_UPLOAD = 0x2124,  // ATM非加密机IC卡上传
        ALARM_ATM_INFO_UPLOAD = 0x2125,     // ATM/POS机信息上传
        ALARM_ENCLOSURE = 0x2126,           // 机箱报警
        ALARM_SIP_STATE = 0x2127,           // Sip状态报警
        ALARM_RAID_STATE = 0x2128,          // RAID状态报警
        ALARM_CROSSING_SPEED_LIMIT = 0x2129,// 超速报警
        ALARM_OVER_LOADING = 0x212A,        // 超载报警
        ALARM_HARD_BRAKING = 0x212B,        // 急刹车 
        ALARM_SMOKE_SENSOR = 0x212C,        // 烟感传感器 
        ALARM_TRAFFIC_LIGHT_FAULT = 0x212D, // 信号灯故障 
        ALARM_TRAFFIC_FLUX_STAT = 0x212E,   // 车流量检测信息上报  
        ALARM_CAMERA_MOVE = 0x212F,         // 摄像头移位
        ALARM_DETAILEDMOTION = 0x2130,      // 视频详细移动物体侦测报警
        ALARM_STORAGE_FAILURE = 0x2131,     // 存储失败报警
        ALARM_FRONTDISCONNECT = 0x2132,     // 前端断线报警
        /// <summary>
        /// The 0x101 in the note belongs to no member of this enum, whose values start at 0x1100;
        /// this member's own value is 0x2133.
        /// </summary>
        ALARM_ALARM_EX_REMOTE = 0x2133,     // 前端外部报警输入(区别于0x101 前端本地报警输入)
        ALARM_BATTERYLOWPOWER = 0x2134,     // 电池电量过低(即将关机)
        ALARM_TEMPERATURE = 0x2135,         // 车辆温度传感器信息
        ALARM_TIREDDRIVE = 0x2136,          // 疲劳驾驶报警
        ALARM_LOST_RECORD = 0x2137,         // 录像丢失
        ALARM_HIGH_CPU = 0x2138,            // CPU占用率过高
        ALARM_LOST_NETPACKET = 0x2139,      // 丢包率检测报警
        ALARM_HIGH_MEMORY = 0x213A,         // 内存使用率过高
        LONG_TIME_NO_OPERATION = 0x213B,    // 长时间未操作
        BLACKLIST_SNAP = 0x213C,            // 前端黑名单抓图
        /// <summary>
        /// No member takes 0x213D, because BLACKLIST_SNAP at 0x213C is followed directly by this
        /// one at 0x213E.
        /// </summary>
        ALARM_DISK = 0x213E,                // 硬盘异常报警
        ALARM_FILE_SYSTEM = 0x213F,         // 文件系统异常报警
        ALARM_IVS = 0x2140,                 // 智能检测相关报警
        ALARM_GOODS_WEIGHT_UPLOAD = 0x2141, // 货物重量分布图(GPS)
        ALARM_GOODS_WEIGHT = 0x2142,        // 货物重量异常报警
        GPS_STATUS = 0x2143,                // GPS状态
        ALARM_DISKBURNED_FULL = 0x2144,     // 已刻录硬盘已满
        ALARM_STORAGE_LOW_SPACE = 0x2145,   // 移动侦测录像空间不足报警
        /// <summary>
        /// The values jump from ALARM_STORAGE_LOW_SPACE at 0x2145 to 0x2160, leaving 0x2146 through
        /// 0x215F without a member.
        /// </summary>
        ALARM_DISK_FLUX = 0x2160,           // 磁盘速率检测报警
        ALARM_NET_FLUX = 0x2161,            // 网络流量检测报警
        ALARM_FAN_SPEED = 0x2162,           // 风扇转速检测报警
        /// <summary>
        /// Its note matches ALARM_STORAGE_FAILURE at 0x2131, but the values differ. A switch meant
        /// to catch every storage-failure code needs a case for each.
        /// </summary>
        ALARM_STORAGE_FAILURE_EX = 0x2163,  // 存储失败报警
        ALARM_RECORD_FAILED = 0x2164,       // 录像失败报警
        ALARM_STORAGE_BREAK_DOWN = 0x2165,  // 存储故障，SMART信息检测报警
        ALARM_VIDEO_ININVALID = 0x2166,     // 视频源信号不可用报警
        /// <summary>
        /// The same name exists in EM_EVENT_IVS_TYPE with the value 0x131. Values of the two enums
        /// are different types and different numbers, so compare them only inside their own enum.
        /// </summary>
        ALARM_VEHICLE_TURNOVER = 0x2167,    // 车辆翻车检测报警
        ALARM_VEHICLE_COLLISION = 0x2168,   // 车辆侧面碰撞检测报警
        ALARM_VEHICLE_CONFIRM = 0x2169,     // 车辆偏移确认
        /// <summary>
        /// The values go from 0x2169 straight to 0x2170, so 0x216A through 0x216F have no member.
        /// </summary>
        ALARM_VEHICLE_LARGE_ANGLE = 0x2170, // 车辆倾角大报警
        ALARM_TALKING_INVITE = 0x2171,      // 对讲请求报警
        /// <summary>
        /// 0x2172 through 0x2174 have no member.
        /// </summary>
        ALARM_ALARM_EX2 = 0x2175,           // 扩展外部报警
        ALARM_VIDEO_TIMING = 0x2176,        // 视频校时
        ALARM_COMM_PORT = 0x2177,           // 串口信息报警
        ALARM_AUDIO_ANOMALY = 0x2178,       // 音频异常
        ALARM_AUDIO_MUTATION = 0x2179,      // 音频突变
        EVENT_TYREINFO = 0x2180,            // 轮胎状态事件信息
        ALARM_POWER_ABNORMAL = 0x2181,      // 电源异常
        EVENT_REGISTER_OFF = 0x2182,        // 注销事件
        ALARM_NO_DISK = 0x2183,             // 没有磁盘
        ALARM_FALLING = 0x2184,             // 跌落检测
        ALARM_PROTECTIVE_CAPSULE = 0x2185,  // 防护舱不在位
        ALARM_NO_RESPONSE = 0x2186,         // 无人机无响应
        ALARM_CONFIG_ENABLE_CHANGE = 0x2187,// 能力配置上报

        /// <summary>
        /// These event codes do not line up with the EM_EVENT_IVS_TYPE members of similar name.
        /// There, CROSSLINEDETECTION is 2, CROSSREGIONDETECTION is 3 and LEFTDETECTION is 5.
        /// </summary>
        EVENT_CROSSLINE_DETECTION = 0x2188,     // 绊线事件事件
        EVENT_CROSSREGION_DETECTION = 0x2189,// 禁止区域事件事件
        EVENT_LEFT_DETECTION = 0x218A,         // 物品遗留事件
        EVENT_FACE_DETECTION = 0x218B,            // 人脸检测事件
        ALARM_IPC = 0x218C,                        // IPC过车信息
        EVENT_TAKENAWAYDETECTION = 0x218D,        // 物品拿取事件
        EVENT_VIDEOABNORMALDETECTION = 0x218E,    // 视频异常检测事件
        EVENT_MOTIONDETECT = 0x218F,              // 移动侦测事件
        ALARM_PIR = 0x2190,                       // PIR报警事件
        ALARM_STORAGE_HOT_PLUG = 0x2191,            // 存储设备热拔插事件
        ALARM_FLOW_RATE = 0x2192,                 // 流量监控事件

        /// <summary>
        /// This is 0x2193 here, while MOVEDETECTION in EM_EVENT_IVS_TYPE is 9.
        /// </summary>
        ALARM_MOVEDETECTION  = 0x2193,            // 人员聚集事件
        ALARM_WANDERDETECTION = 0x2194,            // 区域徘徊事件
        ALARM_CROSSFENCEDETECTION = 0x2195,      // 电子围栏事件
        ALARM_PARKINGDETECTION = 0x2196,        // 区域滞留事件
        ALARM_RIOTERDETECTION = 0x2197,           // 一键抢劫事件

        /// <summary>
        /// This starts a second written block. No member covers 0x2198 through 0x3166, and 0x3168,
        /// between this member and ALARM_NET_ABORT, is also unused.
        /// </summary>
        ALARM_STORAGE_NOT_EXIST = 0x3167,       // 录像存储设备不存在
        ALARM_NET_ABORT = 0x3169,               // 网络断开
        ALARM_IP_CONFLICT = 0x3170,             // IP冲突
        ALARM_MAC_CONFLICT = 0x3171,            // MAC冲突
        ALARM_POWERFAULT = 0x3172,              // 电源故障
        ALARM_CHASSISINTRUDED = 0x3173,         // 机箱入侵
        ALARM_ALARMEXTENDED = 0x3174,           // 扩展报警模块信息
        ALARM_ARMMODE_CHANGE_EVENT = 0x3175,    // 防区布撤防模式改变
        ALARM_BYPASSMODE_CHANGE_EVENT = 0x3176, // 旁路模式改变
        ALARM_ACCESS_CTL_NOT_CLOSE = 0x3177,    // 门没有关闭
        ALARM_ACCESS_CTL_BREAK_IN = 0x3178,     // 非法闯入
        ALARM_ACCESS_CTL_REPEAT_ENTER = 0x3179, // 复位进入
        /// <summary>
        /// After 0x3179 the values go straight to 0x3180, so 0x317A through 0x317F have no member.
        /// </summary>
        ALARM_ACCESS_CTL_DURESS = 0x3180,       // 紧急开锁申请
        ALARM_ACCESS_CTL_EVENT = 0x3181,        // 门禁事件
        URGENCY_ALARM_EX2 = 0x3182,             // 扩展紧急报警
        ALARM_INPUT_SOURCE_SIGNAL = 0x3183,     // 输入源信号有无信号
        ALARM_ANALOGALARM_EVENT = 0x3184,       // 模拟量报警事件
        ALARM_ACCESS_CTL_STATUS = 0x3185,       // 门禁状态
        ALARM_ACCESS_SNAP = 0x3186,             // 门禁自动快照
        ALARM_ALARMCLEAR = 0x3187,              // 防区自动复位
        ALARM_CIDEVENT = 0x3188,                // 触发码事件
        ALARM_TALKING_HANGUP = 0x3189,          // 对讲挂起事件
        ALARM_BANKCARDINSERT = 0x318A,          // 信用卡插入事件
        ALARM_RCEMERGENCY_CALL = 0x318B,        // 紧急报警请求广播事件
        ALARM_OPENDOORGROUP = 0x318C,           // 群组开锁
        ALARM_FINGER_PRINT = 0x318D,            // 指纹提取
        ALARM_CARD_RECORD = 0x318E,             // IC卡登记
        ALARM_SUBSYSTEM_STATE_CHANGE = 0x318F,  // 子系统布撤防状态改变
        ALARM_BATTERYPOWER_EVENT = 0x3190,      // 蓄电池电压过低
        ALARM_BELLSTATUS_EVENT = 0x3191,        // 铃声状态
        ALARM_DEFENCE_STATE_CHANGE_EVENT = 0x3192, // 防区状态改变
        ALARM_TICKET_STATISTIC = 0x3193,        // 车票统计上报
        ALARM_LOGIN_FAILIUR = 0x3194,           // 登录失败
        ALARM_MODULE_LOST = 0x3195,             // 模块丢失
        ALARM_PSTN_BREAK_LINE = 0x3196,         // 电话线断线
        ALARM_ANALOG_PULSE = 0x3197,            // 模拟量脉冲
        ALARM_MISSION_CONFIRM = 0x3198,         // 任务确认
        ALARM_DEVICE_MSG_NOTIFY = 0x3199,       // 扩展设备消息通知
        ALARM_VEHICLE_STANDING_OVER_TIME = 0x319A, // 车辆停靠时间过长
        /// <summary>
        /// Its note matches ALARM_ENCLOSURE, but the values differ: 0x319B here and 0x2126 there.
        /// </summary>
        ALARM_ENCLOSURE_ALARM = 0x319B,         // 机箱报警
        ALARM_GUARD_DETECT = 0x319C,            // 值勤监测
        ALARM_GUARD_INFO_UPDATE = 0x319D,       // 值勤信息更新
        ALARM_NODE_ACTIVE = 0x319E,             // 节点激活报警    
        /// <summary>
        /// Its note matches STATIC_ALARM_EX, but the values differ: 0x319F here and 0x2122 there.
        /// </summary>
        ALARM_VIDEO_STATIC = 0x319F,            // 视频静态检测报警
        ALARM_REGISTER_REONLINE = 0x31A0,       // 设备注册重新上线报警
        ALARM_ISCSI_STATUS = 0x31A1,            // ISCSI设备状态异常
        ALARM_SCADA_DEV_ALARM = 0x31A2,         // SCADA设备报警
        ALARM_AUXILIARY_DEV_STATE = 0x31A3,     // 辅助设备启动状态
        ALARM_PARKING_CARD = 0x31A4,            // 停车卡事件
        ALARM_PROFILE_ALARM_TRANSMIT = 0x31A5,  // 报警中心Profile下发
        ALARM_VEHICLE_ACC = 0x31A6,             // 班车ACC状态
        ALARM_TRAFFIC_SUSPICIOUSCAR = 0x31A7,   // 套牌车事件
        ALARM_ACCESS_LOCK_STATUS = 0x31A8,	    //综合门禁锁状态信息
        ALARM_FINACE_SCHEME = 0x31A9,	        //金融方案
        ALARM_HEATIMG_TEMPER = 0x31AA,	        // 测温数据上报
        ALARM_TALKING_IGNORE_INVITE = 0x31AB,   // 对讲请求忽略
        ALARM_BUS_SHARP_TURN = 0x31AC,	        //班车急打方向
        ALARM_BUS_SCRAM = 0x31AD,	            //班车急停车
        ALARM_BUS_SHARP_ACCELERATE = 0x31AE,	//班车急加速
        ALARM_BUS_SHARP_DECELERATE = 0x31AF,	//班车急减速
        ALARM_ACCESS_CARD_OPERATE = 0x31B0,	    // 门禁加密卡操作事件
        ALARM_POLICE_CHECK = 0x31B1,            // 交警检查事件
        ALARM_NET = 0x31B2,			            // 网络相关报警
        ALARM_NEW_FILE = 0x31B3,	            // 新录像文件
        /// <summary>
        /// 0x31B4 has no member; ALARM_NEW_FILE at 0x31B3 is followed directly by 0x31B5.
        /// </summary>
        ALARM_FIREWARNING = 0x31B5,		        // 火警报警
        /// <summary>
        /// Its note matches ALARM_LOST_RECORD, but the values differ: 0x31B6 here and 0x2137 there.
        /// </summary>
        ALARM_RECORD_LOSS = 0x31B6,		        // 录像丢失
        ALARM_VIDEO_FRAME_LOSS = 0x31B7,        // 视频丢帧
        ALARM_RECORD_VOLUME_FAILURE = 0x31B8,   // 录音卷故障
        EVENT_SNAP_UPLOAD = 0x31B9,             // 抓图上传
        ALARM_AUDIO_DETECT = 0x31BA,            // 音频侦测
        ALARM_UPLOADPIC_FAILCOUNT = 0x31BB,     //上传图片失败累计次数
        ALARM_POS_MANAGE = 0x31BC,              // POS机管理
        ALARM_REMOTE_CTRL_STATUS = 0x31BD,      // 遥控器的机芯工作状态
        ALARM_PASSENGER_CARD_CHECK = 0x31BE,    // 乘客卡检查报警 
        ALARM_SOUND = 0x31BF,                   // 声音检测报警
        ALARM_LOCK_BREAK = 0x31C0,              // 非法撬锁
        ALARM_HUMAN_INSIDE = 0x31C1,            // 室内有人
        ALARM_HUMAN_TUMBLE_INSIDE = 0x31C2,     // 室内有人跌倒
        ALARM_DISABLE_LOCKIN = 0x31C3,          // 禁止进入（温湿度锁）
        ALARM_DISABLE_LOCKOUT = 0x31C4,         // 禁止离开（温湿度锁）
        ALARM_UPLOAD_PIC_FAILED = 0x31C5,       // 第三方平台图片上传失败
        ALARM_FLOW_METER = 0x31C6,			    // 流量计警报
        ALARM_WIFI_SEARCH = 0x31C7,	            // WiFi设备上报
        ALARM_WIRELESSDEV_LOWPOWER = 0x31C8,	    // 无线设备低电压报警
        ALARM_PTZ_DIAGNOSES = 0x31C9,	        // 云台诊断
        ALARM_FLASH_LIGHT_FAULT = 0x31CA,	    // 闪光灯故障报警
        ALARM_STROBOSCOPIC_LIGTHT_FAULT = 0x31CB,// 日行灯故障报警(闪光开关灯故障)
        ALARM_HUMAM_NUMBER_STATISTIC = 0x31CC,  // 实时客流量
        ALARM_VIDEOUNFOCUS = 0x31CE,            //视频失焦报警
        /// <summary>
        /// Here line order puts 0x31CE above 0x31CD. An unwritten member inserted right after this
        /// line would count to 0x31CE and share ALARM_VIDEOUNFOCUS's value without any error, since
        /// C# allows duplicate enum values.
        /// </summary>
        ALARM_BUF_DROP_FRAME = 0x31CD,          // buf丢帧
        ALARM_DOUBLE_DEV_VERSION_ABNORMAL = 0x31CF,// NVR双机版本不匹配
        ALARM_DCSSWITCH = 0x31D0,               // 软硬件走电切换报警
        ALARM_RADAR_CONNECT_STATE = 0x31D1,     // 雷达连接状态
        ALARM_DEFENCE_ARMMODE_CHANGE = 0x31D2,  // 防区的布撤防状态改变
        ALARM_SUBSYSTEM_ARMMODE_CHANGE = 0x31D3,// 子系统的布撤防状态改变
        ALARM_RFID_INFO = 0x31D4,               // RFID信息
        ALARM_SMOKE_DETECTION = 0x31D5,         // 烟雾探测事件
        ALARM_BETWEENRULE_TEMP_DIFF = 0x31D6,   // 规则间温差告警
        ALARM_TRAFFIC_PIC_ANALYSE = 0x31D7,     // 交通抓拍图片分析结果事件
        ALARM_HOTSPOT_WARNING = 0x31D8,         // 红外高温告警
        ALARM_COLDSPOT_WARNING = 0x31D9,        // 红外低温告警
        ALARM_FIREWARNING_INFO = 0x31DA,        // 火警温度上报事件
        ALARM_FACE_OVERHEATING = 0x31DB,        // 人脸过高温报警
        ALARM_SENSOR_ABNORMAL = 0x31DC,         // 传感器状态异常
        /// <summary>
        /// 0x31DD has no member.
        /// </summary>
        ALARM_PATIENTDETECTION = 0x31DE,        // 病人检测事件
        ALARM_RADAR_HIGH_SPEED = 0x31DF,        // 雷达检测车辆超速
        ALARM_POLLING_ALARM = 0x31E0,           // 轮询报警
        ALARM_ITC_HWS000 = 0x31E1,              // HWS000 前端相机报声音的报警
        ALARM_TRAFFICSTROBESTATE = 0x31E2,      // 道路频闪状态
        ALARM_TELEPHONE_CHECK = 0x31E3,         // 接打电话检测事件
        ALARM_PASTE_DETECTION = 0x31E4,         // 贴纸检测事件
        ALARM_SHOOTINGSCORERECOGNITION = 0x31E5,// 靶纸识别报警事件
        ALARM_SWIPEOVERTIME = 0x31E6,	        //刷卡时长报警
        ALARM_DRIVING_WITHOUTCARD = 0x31E7,     // 无卡驾驶报警
        ALARM_TRAFFIC_PEDESTRIAN_RUN_REDLIGHT_DETECTION = 0x31E8,// 行人闯红灯检测
        /// <summary>
        /// This is the highest alarm code at 0x31E9, so an unwritten member added after it would
        /// become 0x31EA.
        /// </summary>
        ALARM_FIGHTDETECTION = 0x31E9,          // 打架检测
    }

    // EM_AUDIO_CB_FLAG
    public enum EM_AUDIO_CB_FLAG
    {
        /// <summary>
        /// Zero is UNKNOWN, so a default-initialised field of this type reads as UNKNOWN.
        /// </summary>
        UNKNOWN = 0,
        NEWCALL = 1,// 新来电1
        REMOTE_HANGUP = 2,// 远端挂机2
        DISCONNECT = 3,// 结束通话3
        RING = 4,// 振玲4
    }

    // EM_CLASS_TYPE
    public enum EM_CLASS_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero and the values then run without gaps to 19, so a raw code above 19 casts
        /// to an unnamed number.
        /// </summary>
        UNKNOWN = 0,
        VIDEO_SYNOPSIS = 1,    // 浓缩类型
        TRAFFIV_GATE = 2,     // 高速卡口
        ELECTRONIC_POLICE = 3,     // 电子警察
        SINGLE_PTZ_PARKING = 4,     // 单球机电警停车场
        PTZ_PARKINBG = 5,     // 云台电警停车场
        TRAFFIC = 6,     // 普通交通抓拍
        NORMAL = 7,     // 普通监控
        PRISON = 8,     // 狱政
        ATM = 9,     // 金融
        METRO = 10,    // 地铁
        FACE_DETECTION = 11,    // 人脸检测相机
        FACE_RECOGNITION = 12,    // 人脸识别相机
        NUMBER_STAT = 13,    // 客流量统计
        HEAT_MAP = 14,    // 热度图
        VIDEO_DIAGNOSIS = 15,    // 视频诊断
        VIDEO_ENHANCE = 16,    // 视频增强
        SMOKEFIRE_DETECT = 17,//烟火检测
        VEHICLE_ANALYSE = 18,//视频车辆属性分析
        PERSON_FEATURE = 19,//视频人体属性分析
    }

    // EM_COLOR_TYPE
    public enum EM_COLOR_TYPE
    {
        /// <summary>
        /// With no UNKNOWN member, RED takes zero. An unset field or default(EM_COLOR_TYPE)
        /// therefore reads as RED, and by value alone it cannot be told apart from a real red.
        /// </summary>
        RED = 0,     // 红色
        YELLOW = 1,     // 黄色
        GREEN = 2,     // 绿色
        CYAN = 3,     // 青色
        BLUE = 4,     // 蓝色
        PURPLE = 5,     // 紫色
        BLACK = 6,     // 黑色
        WHITE = 7,     // 白色
    }

    // EM_COMMON_SEAT_TYPE
    public enum EM_COMMON_SEAT_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero, so the default value of this type is UNKNOWN rather than either seat.
        /// </summary>
        UNKNOWN = 0,        // 未知
        MAIN = 1,        // 主坐席
        SLAVE = 2,        // 从坐席
    }

    // EM_COMM_ATTACHMENT_TYPE
    public enum EM_COMM_ATTACHMENT_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero and the values run without gaps to 5.
        /// </summary>
        UNKNOWN = 0,    // 未知
        FURNITURE = 1,    // 家具
        PENDANT = 2,    // 装饰品
        TISSUEBOX = 3,    // 纸巾盒
        DANGER = 4,    // 危险物
        PERFUMEBOX = 5,    // 香水
    }

    // EM_DEV_ENABLE_TYPE
    public enum EM_DEV_ENABLE_TYPE
    {
        /// <summary>
        /// FTP is zero, so default(EM_DEV_ENABLE_TYPE) selects FTP. The values then run without
        /// gaps up to UPDATE_MD5 at 62.
        /// </summary>
        FTP = 0,                // FTP功能(NET_DEV_FTP_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        SMTP = 1,                // SMTP功能(NET_DEV_SMTP_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        NTP = 2,                // NTP校时功能(NET_DEV_NTP_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        AUTO_MAINTAIN = 3,                // 自动维护功能(NET_DEV_AUTOMT_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        VIDEO_COVER = 4,                // 视频区域遮挡功能(NET_DEV_VIDEOCOVER_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        AUTO_REGISTER = 5,                // 设备主动注册(NET_DEV_AUTOREGISTER_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        DHCP = 6,                // DHCP功能(NET_DEV_DHCP_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        UPNP = 7,                // 'UPnP'功能(NET_DEV_UPNP_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        /// <summary>
        /// The enum carries only the number. Nothing in the type ties a member to the payload named
        /// in its note, whether BOOL, int or a structure name.
        /// </summary>
        COMM_SNIFFER = 8,                // 串口抓包(BOOL)
        NET_SNIFFER = 9,                // 以太网抓包(NET_CONFIG_DEBUG_PACKET)
        BURN = 10,                // 刻录(NET_DEV_BURNNING_INFO...)该功能只可获取(NET_DEV_BURNNING_INFO_EX)可设置(NET_DEV_BURNNING_INFO)
        VIDEO_MATRIX = 11,                // 矩阵录像(BOOL)
        AUDIO_DETECT = 12,                // 声音监听(NET_CFG_AUDIO_DETECT_INFO)
        STORAGE_STATION = 13,                // 存储设备(NET_CFG_STORAGE_STATION_INFO)
        IPSSEARCH = 14,                // IPS报警设备搜索功能(NET_DEV_IPSSEARCH_CFG)该功能只可获取不可设置,获取时需要注意结构体是否初始化
        SNAP = 15,                // 抓图(NET_SUPPORT_SNAP_PARAM_INFO)
        DEFAULTNIC = 16,                // 多网卡主卡(int)
        SHOWQUALITY = 17,                // 录像质量显示(BOOL)
        CONFIG_IMEXPORT = 18,                // 导入导出(NET_CFG_ENABLE_INFO)
        LOG = 19,                // 设备日志(NET_CFG_ENABLE_INFO)
        SCHEDULE = 20,                // 画面频率计划(NET_CFG_ENABLE_INFO)
        NETWORK_TYPE = 21,                // 网络灯(EM_ETTHERNET_NET_TYPE)
        MARK_IMPORTANTRECORD = 22,                // 标记重要录像功能
        ACFCONTROL = 23,                // ACF安全框架功能
        MULTIASSIOPTION = 24,                // 辅助选项设置功能
        DAVINCIMODULE = 25,                // DaYinci模式功能
        GPS = 26,                // GPS功能(CFG_GPS_INFO)
        MULTIETHERNET = 27,                // 多网口功能
        LOGIN_ATTRIBUTE = 28,                // 登录时加载配置
        RECORD_GENERAL = 29,                // 一般录像功能(NET_RECORD_GENERAL)
        JSON_CONFIG = 30,                // Json取配置功能
        HIDE_FUNCTION = 31,                // 显示隐藏数据获取功能
        DISK_DAMAGE = 32,                // 获取损坏硬盘功能(NET_HARD_DAMAGE_INFO)
        PLAYBACK_SPEED_CTRL = 33,                // 回放倍速控制功能
        HOLIDAYSCHEDULE = 34,                // 假日计划功能
        FETCH_MONEY_TIMEOUT = 35,                // 取钱超时设置功能(NET_CFG_FETCH_MONEY_TIMEOUT_INFO)
        BACKUP_VIDEO_FORMAT = 36,                //  备份录像格式功能
        QUERY_DISK_TYPE = 37,                    //  查询硬盘类型功能
        CONFIG_DISPLAY_OUTPUT = 38,              // 获取端口拼接配置功能(NET_PIECE_CONFIG)
        SUBBITRATE_RECORD_CTRL = 39,             // 辅码流录像控制(BOOL)
        IPV6 = 40,                               // IPv6功能(BOOL)
        SNMP = 41,                               // SNMP功能(NET_CFG_ENABLE_INFO)
        QUERY_URL = 42,                          // URL查询功能
        ISCSI = 43,                              // ISCSI功能
        RAID = 44,                               // RAID功能
        HARDDISK_INFO = 45,                      // 查询硬盘信息功能(DH_HARDDISK_STATE)
        PICINPIC = 46,                           // 画中画
        PLAYBACK_SPEED_CTRL_SUPPORT = 47,        // 回放倍速控制支持功能(BOOL)
        LF_XDEV = 48,                            // LF_XDEV
        DSP_ENCODE_CAP = 49,                     // DSP限制配置获取(DH_DSP_ENCODECAP_INFOS)
        MULTICAST = 50,                          // 组播
        NET_LIMIT = 51,                          // 带宽限制
        COM422 = 52,                             // 针对特殊SDU483设备进行特殊处理，422串口
        PROTOCAL_FRAMEWORK = 53,                 // 源框架
        WRITE_DISK_OSD = 54,  	                 // 是否刻录时叠加OSD
        DYNAMIC_MULTI_CONNECT = 55,              //动态对讲
        CLOUDSERVICE = 56,                       ///< 云服务功能
        RECORD_INFO = 57,                        ///< 录像信息查询功能(能力值通过 缓存类型,NET_RECORD_INFO)
        DYNAMIC_REG = 58,                        ///< 动态类型查询功能,用于有动态注册需求的设备, 获取accessid(NET_CFG_ACCESSID_INFO)
        MULTI_PLAYBACK = 59,                     ///< 多路回放
        /// <summary>
        /// ENCODE_CHN has no note; it holds 60, between MULTI_PLAYBACK at 59 and SEARCH_RECORD at
        /// 61.
        /// </summary>
        ENCODE_CHN = 60,
        SEARCH_RECORD = 61,                     ///< 当前录像搜索能力 NET_SEARCH_CURRENT_RECORD
        UPDATE_MD5 = 62,                        ///< 升级文件MD5校验
    }

    // EM_DEV_EVENT_FACEDETECT_FEATURE_TYPE
    public enum EM_DEV_EVENT_FACEDETECT_FEATURE_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero, so the default value of this type is UNKNOWN.
        /// </summary>
        UNKNOWN = 0,        //未知
        WEAR_GLASSES = 1,   //戴眼镜 
        SMILE = 2,          //微笑
        ANGER = 3,          //愤怒
        SADNESS = 4,        //悲伤
        DISGUST = 5,        //厌恶
        FEAR = 6,           //恐惧
        SURPRISE = 7,       //惊讶
        NEUTRAL = 8,        //没表情
        LAUGH = 9,          //大笑
        /// <summary>
        /// NOGLASSES is 10, so it is not next to WEAR_GLASSES at 1; a range check between 1 and 9
        /// misses it.
        /// </summary>
        NOGLASSES = 10,     //不戴眼镜

    }

    // EM_DEV_EVENT_FACEDETECT_SEX_TYPE
    public enum EM_DEV_EVENT_FACEDETECT_SEX_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero, so an unset value reads as UNKNOWN rather than as either sex.
        /// </summary>
        UNKNOWN = 0,
        MAN = 1, //男
        WOMAN = 2, //女
    }

    // EM_EVENT_FILETAG
    public enum EM_EVENT_FILETAG
    {
        /// <summary>
        /// Numbering starts at 1, so the zero that default(EM_EVENT_FILETAG) gives matches no
        /// member and prints as 0.
        /// </summary>
        NET_ATMBEFOREPASTE = 1,      // 贴纸拍照
        NET_ATMAFTERPASTE = 2,       // 去贴纸拍照
    }

    // EM_EVENT_IVS_TYPE
    public enum EM_EVENT_IVS_TYPE
    {
        /// <summary>
        /// No member is zero, so an unset value names nothing. The enum has no Flags attribute, and
        /// its values are single codes, not bits: 3 is CROSSREGIONDETECTION, not ALL combined with
        /// CROSSLINEDETECTION.
        /// </summary>
        ALL = 1,               // 全部智能事件
        CROSSLINEDETECTION = 2,       // 警戒线
        CROSSREGIONDETECTION = 3,        // 警戒区
        PASTEDETECTION = 4,            // 贴条
        LEFTDETECTION = 5,       // 物品遗留事件
        STAYDETECTION = 6,               // 徘徊事件
        WANDERDETECTION = 7,             // 驻留事件
        PRESERVATION = 8,                // 物品保全事件
        MOVEDETECTION = 9,               // 快速移动事件
        TAILDETECTION = 10,              // 尾随事件
        RIOTERDETECTION = 11,            // 聚众事件
        FIREDETECTION = 12,              // 火焰检测
        SMOKEDETECTION = 13,             // 烟雾检测
        FIGHTDETECTION = 14,             // 斗殴事件
        FLOWSTAT = 15,                   // 客流量统计
        NUMBERSTAT = 16,                 // 数量统计
        CAMERACOVERDDETECTION = 17,      // 镜头遮挡事件
        CAMERAMOVEDDETECTION = 18,       // 镜头移动事件
        VIDEOABNORMALDETECTION = 19,           // 视频异常事件
        VIDEOBADDETECTION = 20,          // 视频糟糕事件
        TRAFFICCONTROL = 21,             // 交通管制事件
        TRAFFICACCIDENT = 22,            // 交通事故事件
        TRAFFICJUNCTION = 23,            // 交通路口事件
        TRAFFICGATE = 24,                // 交通卡口事件
        TRAFFICSNAPSHOT = 25,            // 交通抓拍事件
        FACEDETECT = 26,                 // 人脸检测
        TRAFFICJAM = 27,                 // 交通拥挤事件
        /// <summary>
        /// The values jump from TRAFFICJAM at 27 to 0x100, which is 256, so 28 through 255 have no
        /// member.
        /// </summary>
        TRAFFIC_RUNREDLIGHT = 0x100,    // 交通闯红灯事件
        TRAFFIC_OVERLINE = 0x101,        // 交通超线事件
        TRAFFIC_RETROGRADE = 0x102,      // 交通逆行事件
        TRAFFIC_TURNLEFT = 0x103,        // 交通左转事件
        TRAFFIC_TURNRIGHT = 0x104,       // 交通右转事件
        TRAFFIC_UTURN = 0x105,           // 交通掉头事件
        TRAFFIC_OVERSPEED = 0x106,       // 交通超速事件
        TRAFFIC_UNDERSPEED = 0x107,      // 交通慢速事件
        TRAFFIC_PARKING = 0x108,         // 交通检测类：车辆停止检测事件
        TRAFFIC_WRONGROUTE = 0x109,      // 交通走错车道
        TRAFFIC_CROSSLANE = 0x10A,       // 交通压车道线
        TRAFFIC_OVERYELLOWLINE = 0x10B,  // 交通压黄线
        TRAFFIC_DRIVINGONSHOULDER = 0x10C,// 交通路肩行驶
        /// <summary>
        /// 0x10D has no member.
        /// </summary>
        TRAFFIC_YELLOWPLATEINLANE = 0x10E,// 交通车道保持
        TRAFFIC_PEDESTRAINPRIORITY = 0x10F,//礼让行人
        /// <summary>
        /// This is written out of order. Its 0x11F falls between PRISONERRISEDETECTION at 0x11E and
        /// TRAFFIC_TOLLGATE at 0x120 further down, and only its written value keeps that from
        /// clashing.
        /// </summary>
        CROSSFENCEDETECTION = 0x11F,    // 周界
        /// <summary>
        /// The sequence resumes at 0x110, right after TRAFFIC_PEDESTRAINPRIORITY at 0x10F.
        /// </summary>
        ELECTROSPARKDETECTION = 0x110,    // 危化品
        TRAFFIC_NOPASSING = 0x111,        // 交通违章掉头事件
        /// <summary>
        /// This is 0x112, while WANDERDETECTION is 7, so the two never compare equal.
        /// </summary>
        ABNORMALRUNDETECTION = 0x112,   // 人员徘徊事件(与徘徊事件WANDERDETECTION不同)
        RETROGRADEDETECTION = 0x113,        // 逆行检测
        INREGIONDETECTION = 0x114,        // 进入(区域)
        TAKENAWAYDETECTION = 0x115,        // 物品拿取检测
        PARKINGDETECTION = 0x116,        // 区域滞留检测
        FACERECOGNITION = 0x117,        // 人脸识别事件
        TRAFFIC_MANUALSNAP = 0x118,        // 手动抓拍事件
        TRAFFIC_FLOWSTATE = 0x119,        // 交通事件总流量
        TRAFFIC_STAY = 0x11A,        // 交通事件停车、停站
        TRAFFIC_VEHICLEINROUTE = 0x11B,       // 交通路口--规则被占用事件
        ALARM_MOTIONDETECT = 0x11C,         // 视频通道动态检测报警
        ALARM_LOCALALARM = 0x11D,       // 本地输入报警
        PRISONERRISEDETECTION = 0x11E,      // 狱情监控--起身检测
        TRAFFIC_TOLLGATE = 0x120,       // 有卡无卡检测
        DENSITYDETECTION = 0x121,    // 人流量统计
        VIDEODIAGNOSIS = 0x122,       // 视频诊断
        QUEUEDETECTION = 0x123,       // 排队检测
        TRAFFIC_VEHICLEINBUSROUTE = 0x124,       // 交通路口---公交专用道占用
        TRAFFIC_BACKING = 0x125, // 交通车辆后倒
        AUDIO_ABNORMALDETECTION = 0x126, // 音频检测 / 声纹检测
        TRAFFIC_RUNYELLOWLIGHT = 0x127, // 闯黄灯
        CLIMBDETECTION = 0x128, //攀高检测
        LEAVEDETECTION = 0x129, //离岗检测
        TRAFFIC_PARKINGONYELLOWBOX = 0x12A, //压实线
        TRAFFIC_PARKINGSPACEPARKING = 0x12B, //新增车位有车事件
        TRAFFIC_PARKINGSPACENOPARKING = 0x12C, //新增车位无车事件
        TRAFFIC_PEDESTRAIN = 0x12D, //行人检测事件
        TRAFFIC_THROW = 0x12E,//抛洒物事件
        TRAFFIC_IDLE = 0x12F,//空闲检测
        /// <summary>
        /// These four vehicle members sit at 0x130 through 0x133 here. The like-named members of
        /// EM_ALARM_TYPE use 0x2167, 0x2168 and 0x2170.
        /// </summary>
        ALARM_VEHICLEACC = 0x130,     // 车辆ACC事件无车牌
        ALARM_VEHICLE_TURNOVER = 0x131,     // 车辆翻车检测报警
        ALARM_VEHICLE_COLLISION = 0x132,     // 车辆侧面碰撞检测报警
        ALARM_VEHICLE_LARGE_ANGLE = 0x133,     // 车辆倾角大报警
        TRAFFIC_PARKINGSPACEOVERLINE = 0x134,	//车位压线报警
        MULTISCENESWITCH = 0x135,  //多场景切换
        TRAFFIC_RESTRICTED_PLATE = 0x136,  // 限行车牌事件	
        TRAFFIC_OVERSTOPLINE = 0x137,  //交通压停止线事件
        TRAFFIC_WITHOUT_SAFEBELT = 0x138, //交通未繫安全带事件
        TRAFFIC_DRIVER_SMOKING = 0x139, //交通司机吸烟事件
        TRAFFIC_DRIVER_CALLING = 0x13A, //交通司机打电话事件
        TRAFFIC_PEDESTRAINRUNREDLIGHT = 0x13B,//行人闯红灯事件
        TRAFFIC_PASSNOTINORDER = 0x13C,//错序检测事件

        /// <summary>
        /// 0x13D through 0x140 have no member.
        /// </summary>
        OBJECT_DETECTION = 0x141, //物体警戒（DH_EVENT_OBJECT_CROSSGUARD_INFO）

        /// <summary>
        /// 0x142 through 0x14F have no member.
        /// </summary>
        ALARM_ANALOGALARM = 0x150,             // 模拟量输入报警(事件信息为DH_ANALOGALARM_EVENT_INFO)
        /// <summary>
        /// This is 0x151, while CROSSLINEDETECTION is 2, so code that handles both must test for
        /// both values.
        /// </summary>
        CROSSLINEDETECTION_EX = 0x151,       // 警戒线(新接口)
        ALARM_COMMON = 0x152,                         // 网络报警
        ALARM_VIDEOBLIND = 0x153,		                // 视频遮挡报警
        ALARM_VIDEOLOSS = 0x154,			                // 视频丢失报警
        GETOUTBEDDETECTION = 0x155, 	  // 离床检测( DEV_EVENT_GETOUTBEDDETECTION_INFO )
        PATROLDETECTION = 0x156,    		  // 巡更检测( DEV_EVENT_PATROLDETECTION_INFO )
        ONDUTYDETECTION = 0x157,    		  // 在岗状态检测( DEV_EVENT_ONDUTYDETECTION_INFO )
        NOANSWERCALL = 0x158, 				 // 呼叫无人接听警告（DEV_EVENT_NOANSWERTCALL_INFO）
        /// <summary>
        /// This is 0x159 here, while ALARM_STORAGE_NOT_EXIST in EM_ALARM_TYPE is 0x3167.
        /// </summary>
        STORAGENOTEXIST = 0x159, 			// 存储设备不存在
        STORAGELOWSPACE = 0x15A,       //存储空间不足
        STORAGEFAILURE = 0x15B,         //存储设备故障
        PROFILEALARMTRANSMIT = 0x15C,        //报警中心透传
        VIDEOSTATIC = 0x15D,    //视频静态检测
        VIDEOTIMING = 0x15E,    //视频校时事件
        HEATMAP = 0x15F,//热度图
        CITIZENIDCARD = 0x160,  //实时刷身份证事件
        PICINFO = 0x161,//抓拍图片信息
        NETPLAYCHECK = 0x162, //人网合一事件
        TRAFFIC_JAM_FORBID_INTO = 0x163,//交通禁止驶入事件
        SNAPBYTIME = 0x164,//时间抓图
        PTZ_PRESET = 0x165,// 云台预置点状态变化事件
        RFID_INFO = 0x166, //RFID信息
        STANDUPDETECTION = 0x167, //人员站立
        QSYTRAFFICCARWEIGHT = 0x168, //车辆测速事件
        TRAFFIC_COMPAREPLATE = 0x169, //智能比对结果事件
        SHOOTINGSCORERECOGNITION = 0x16A,// 靶纸识别报警事件
        /// <summary>
        /// 0x16B through 0x16F have no member.
        /// </summary>
        TRAFFIC_ANALYSE_PRESNAP = 0x170, // 交通抓拍状态变化通知

        /// <summary>
        /// These five values are written in decimal. 511 is 0x1FF and 515 is 0x203, so they sit
        /// above every hex member in this enum, the highest of which is 0x170, or 368.
        /// </summary>
        TRAFFIC_ALL = 511,	  //交通事件所有事件类型
        VIDEOANALYSE = 512,	   //视频分析事件
        LINKSD = 513,       //联动SD
        VEHICLEANALYSE = 514, //视频车辆分析
        /// <summary>
        /// This is 515 here, while ALARM_FLOW_RATE in EM_ALARM_TYPE is 0x2192.
        /// </summary>
        FLOWRATE = 515, //视频流量监控事件
    }
}
