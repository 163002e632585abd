namespace DorlaTo.Platform.Error
{
    /// <summary>
    /// Error codes grouped by numeric range per area: 1000s startup, 1100s framework, 2000s life
    /// assistant, 3000s homework and error notes, 4000s online reading. Each member carries a
    /// Description attribute holding the user-facing text, so a new member needs both a code in its
    /// area's range and a Description. Callers match on the numeric value, not on declaration
    /// order, so members may be listed out of order, as 4008 is below.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Zero is the default of any unassigned ErrorCode field or cast, so an uninitialised code
        /// reads as unknown rather than as a real failure.
        /// </summary>
        [System.ComponentModel.Description("未知错误")]
        UnKnow = 0,
        System = 90001,
        CloseBookError = 90002,

        #region [平台启动 100x]
        /// <summary>
        /// 平台启动失败.
        /// </summary>
        [System.ComponentModel.Description("平台启动错误!")]
        PlatformError = 1000,
        /// <summary>
        /// 加载容器配置文件失败.
        /// </summary>
        [System.ComponentModel.Description("平台容器配置文件错误!")]
        PlatformContainerConfigFileError = 1001,
        /// <summary>
        /// 容器的配置类型错误.
        /// </summary>
        [System.ComponentModel.Description("平台容器配置类型错误!")]
        PlatformContainerConfigClassError = 1002,
        /// <summary>
        /// 网络监测配置地址错误.
        /// </summary>
        [System.ComponentModel.Description("网络监测配置地址错误!")]
        PlatformNetWorkMonitorConfigUrlError = 1003,
        /// <summary>
        /// 加载启动主题失败.
        /// </summary>
        [System.ComponentModel.Description("平台启动主题错误!")]
        PlatformLoadingThemeError = 1010,
        #endregion 

        #region [平台框架 11xx]
        /// <summary>
        /// 平台框架错误.
        /// </summary>
        [System.ComponentModel.Description("平台框架错误!")]
        CoreError = 1100,
        /// <summary>
        /// 加载视图错误.
        /// </summary>
        [System.ComponentModel.Description("模块视图错误!")]
        ModuleViewError = 1101,
        /// <summary>
        /// 加载页面皮肤错误.
        /// </summary>
        [System.ComponentModel.Description("页面皮肤加载错误!")]
        SkinLoadingError = 1102,
        /// <summary>
        /// 样式属性设置错误.
        /// </summary>
        [System.ComponentModel.Description("样式属性设置错误!")]
        CssSetterError = 1103,
        /// <summary>
        /// 样式链接设置错误.
        /// </summary>
        [System.ComponentModel.Description("样式链接设置错误!")]
        CssLinkerError = 1104,
        /// <summary>
        /// 平台登录错误.
        /// </summary>
        [System.ComponentModel.Description("平台登录错误!")]
        LoginError = 1105,
        /// <summary>
        /// 用户注册错误.
        /// </summary>
        [System.ComponentModel.Description("用户注册错误!")]
        UserRegisterError = 1106,
        /// <summary>
        /// 找回密码错误.
        /// </summary>
        [System.ComponentModel.Description("找回密码错误!")]
        RetrievePasswordError = 1107,
        // The login view names the three codes above after its commands.
        LoginViewModel = LoginError,
        RegisterClick = UserRegisterError,
        Password = RetrievePasswordError,
      
        #endregion

        #region [生活助手 200x]
        /// <summary>
        /// 加载课程表控件错误.
        /// </summary>
        [System.ComponentModel.Description("加载课程表控件错误!")]
        CurriculaLoadError = 2001,
        /// <summary>
        /// 重绘课程表列事件错误.
        /// </summary>
        [System.ComponentModel.Description("重绘课程表事件错误!")]
        CurriculaPaintError = 2002,
        /// <summary>
        /// 课程表列表控件CellFormatting事件错误.
        /// </summary>
        [System.ComponentModel.Description("课程表列表控件CellFormatting事件错误!")]
        CurriculaCellFormattingError = 2003,
        /// <summary>
        /// 保存课程表错误.
        /// </summary>
        [System.ComponentModel.Description("课程表保存事件错误!")]
        CurriculaSaveError = 2004,
        /// <summary>
        /// 导入课程表错误.
        /// </summary>
        [System.ComponentModel.Description("课程表导入错误!")]
        CurriculaImportError = 2005,
        /// <summary>
        /// 导出课程表配置文件错误.
        /// </summary>
        [System.ComponentModel.Description("课程表导出错误!")]
        CurriculaExportError = 2006,
        /// <summary>
        /// 编辑课程表控件错误.
        /// </summary>
        [System.ComponentModel.Description("课程表编辑时学科控件加载错误!")]
        SubjectLoadControlError = 2007,
        /// <summary>
        /// 学科设置控件加载错误.
        /// </summary>
        [System.ComponentModel.Description("学科设置控件加载错误!")]
        SubjectSettingLoadControlError = 2008,

        /// <summary>
        /// Raised when the recent-notice page fails to load; it sits in the 2000s life assistant
        /// range with the schedule and timetable codes.
        /// </summary>
        [System.ComponentModel.Description("最近通知加载页面错误!")]
        LaterNoticeLoadError = 2009,

        /// <summary>
        /// 日程控件加载错误.
        /// </summary>
        [System.ComponentModel.Description("日程控件加载页面错误!")]
        DayCourseLoadError = 2010,
        /// <summary>
        /// 日程控件MouseDown事件错误.
        /// </summary>
        [System.ComponentModel.Description("日程控件MouseDown事件错误!")]
        DayCourseMouseDownError = 2011,
        /// <summary>
        /// 日程控件删除菜单节点错误.
        /// </summary>
        [System.ComponentModel.Description("日程控件删除菜单节点错误!")]
        DayCourseDeleteMenuError = 2012,
        /// <summary>
        /// 日程控件添加菜单节点错误.
        /// </summary>
        [System.ComponentModel.Description("日程控件添加菜单节点错误!")]
        DayCourseAddMenuError = 2012,
        /// <summary>
        /// 日程控件获取当日日程表错误.
        /// </summary>
        [System.ComponentModel.Description("日程控件获取当日日程表错误!")]
        DayCourseGetDayCourseError = 2013,
        /// <summary>
        /// 日程控件删除引用关联错误.
        /// </summary>
        [System.ComponentModel.Description("日程控件删除引用关联!")]
        DayCourseDeleteCourseRefError = 2014,
        /// <summary>
        /// 日程控件设置单元格样式错误.
        /// </summary>
        [System.ComponentModel.Description("日程控件设置单元格样式错误!")]
        DayCourseCellFormattingError = 2015,

        /// <summary>
        /// Raised when reading recently-read data fails. Codes from 2017 on in this block cover the
        /// business layer and from 2026 the UI layer, as their Description prefixes show.
        /// </summary>
        [System.ComponentModel.Description("获取最近阅读数据错误!")]
        RecentlyReadError = 2016,

        /// <summary>
        /// 保存课程表错误.
        /// </summary>
        [System.ComponentModel.Description("业务保存课程表错误!")]
        BussinessCurriculaSaveError = 2017,
        /// <summary>
        /// 读取课程表配置文件错误.
        /// </summary>
        [System.ComponentModel.Description("业务读取课程表配置文件错误!")]
        ReadCurriculaConfigError = 2018,
        /// <summary>
        /// 导出课程表配置文件错误.
        /// </summary>
        [System.ComponentModel.Description("业务导出课程表配置文件错误!")]
        BusCurriculaExpError = 2019,
        /// <summary>
        /// 导入课程表配置文件错误.
        /// </summary>
        [System.ComponentModel.Description("业务导入课程表配置文件错误!")]
        BusCurriculaImpError = 2020,
        /// <summary>
        /// 科目反序化配置文件错误.
        /// </summary>
        [System.ComponentModel.Description("业务科目序列化文件错误!")]
        BusSubjectDeserializeError = 2021,
        /// <summary>
        /// 科目配置文件不存在错误.
        /// </summary>
        [System.ComponentModel.Description("业务科目配置文件不存在错误!")]
        BusSubjectConfigNotExistError = 2021,

        /// <summary>
        /// 获取日程数据错误.
        /// </summary>
        [System.ComponentModel.Description("业务获取日程数据错误!")]
        BusGetScheduleCourseError = 2022,
        /// <summary>
        /// 新建更新日程数据错误.
        /// </summary>
        [System.ComponentModel.Description("业务更新日程表数据错误!")]
        BusUpdateScheduleCourseError = 2023,
        /// <summary>
        /// 保存日程表课程引用错误.
        /// </summary>
        [System.ComponentModel.Description("业务保存日程表资源引用数据错误!")]
        BusSaveScheduleCourseRefError = 2024,
        /// <summary>
        /// 删除日程表课程引用错误.
        /// </summary>
        [System.ComponentModel.Description("业务删除日程表资源引用数据错误!")]
        BusDelScheduleCourseRefError = 2025,
        /// <summary>
        /// 加载课程引用界面错误.
        /// </summary>
        [System.ComponentModel.Description("UI加载日程引用界面错误!")]
        UILoadCourseRefError = 2026,
        /// <summary>
        /// 插入课程引用错误.
        /// </summary>
        [System.ComponentModel.Description("UI执行插入课程引用错误!")]
        UIAddCourseRefError = 2027,
        // The schedule module names the codes above after its screens and steps.
        ErrorCodeUILayerUCCurriculaLoad = CurriculaLoadError,
        ErrorCodeUILayerUCCurruculaPaint = CurriculaPaintError,
        ErrorCodeUILayerUCCurruculaCellFormatting = CurriculaCellFormattingError,
        ErrorCodeUILayerUCCurruculaSaveData = CurriculaSaveError,
        ErrorCodeUILayerUCCurruculaInPortData = CurriculaImportError,
        ErrorCodeUILayerUCCurruculaExportData = CurriculaExportError,
        ERR_HOME_GETDATA_FAIL = LaterNoticeLoadError,
        ERR_SCHEDULE_EDIT_FAIL = UILoadCourseRefError,
        GetReadSettingDataErrorCode = UILoadCourseRefError,
        DBOperatorFail = BusSaveScheduleCourseRefError,
        ERR_SCHEDULE_INERT_REFDATA_FAIL = UIAddCourseRefError,
        #endregion

        #region [作业管理 300x]
        /// <summary>
        /// 更新作业列表事件错误.
        /// </summary>
        [System.ComponentModel.Description("更新学生作业列表错误!")]
        UpdateStudenHomeworkListError = 3000,
        /// <summary>
        /// 更新作业统计数据错误.
        /// </summary>
        [System.ComponentModel.Description("更新作业统计数据失败!")]
        UpdateHomeworkAnswerStatisticsError = 3001,
        /// <summary>
        /// 提交作业失败.
        /// </summary>
        [System.ComponentModel.Description("提交作业失败!")]
        SumbitHomeworkError = 3002,
        /// <summary>
        /// 获取作业统计信息失败.
        /// </summary>
        [System.ComponentModel.Description("获取作业统计信息错误!")]
        GetHomeworkAnswerStaticsInfoError = 3003,
        /// <summary>
        /// 下载作业失败.
        /// </summary>
        [System.ComponentModel.Description("下载作业错误!")]
        DownLoadHomeworkError = 3004,
        // The homework view names the publish failure so.
        Error_biz_homework_commit = SumbitHomeworkError,
        /// <summary>
        /// 从服务器同步作业失败.
        /// </summary>
        [System.ComponentModel.Description("从服务器同步作业错误!")]
        SyncServerProblemException = 3005,
        /// <summary>
        /// 作业答案数据错误.
        /// </summary>
        [System.ComponentModel.Description("作业答案数据错误!")]
        AnswerDataException = 3006,
        /// <summary>
        /// 作业答题统计错误.
        /// </summary>
        [System.ComponentModel.Description("作业答题统计错误!")]
        AnswerStaticsException = 3007,
        /// <summary>
        /// 复制作业文件错误.
        /// </summary>
        [System.ComponentModel.Description("复制作业文件错误!")]
        FileCopyProblemException = 3008,


        #endregion

        #region [错题本 301x]
        /// <summary>
        /// 保存错题本失败.
        /// </summary>
        [System.ComponentModel.Description("保存错题本出现错误!")]
        SaveErrorNoteError = 3010,
        /// <summary>
        /// 创建错题本目录失败.
        /// </summary>
        [System.ComponentModel.Description("创建错题本目录错误!")]
        CreateErrorNoteDirError = 3011,
        /// <summary>
        /// 解析错题本失败.
        /// </summary>
        [System.ComponentModel.Description("解析错题本错误!")]
        ResolveErrorNoteError = 3012,
        /// <summary>
        /// 从服务器端更新客户端作业数据
        /// </summary>
        [System.ComponentModel.Description("从服务器更新客户端作业数据失败!")]
        SaveErrorNoteFileError = 3013,
        /// <summary>
        /// 打开错题本错误.
        /// </summary>
        [System.ComponentModel.Description("打开错题本失败!")]
        OpenErrorNoteError = 3014,
        /// <summary>
        /// 上传错题本错误.
        /// </summary>
        [System.ComponentModel.Description("上传错题本失败!")]
        UploadingErrorNote = 3015,
        /// <summary>
        /// 下发错题本错误.
        /// </summary>
        [System.ComponentModel.Description("下发错题本失败!")]
        DownloadingingErrorNote = 3016,
        /// <summary>
        /// 删除错题错误.
        /// </summary>
        [System.ComponentModel.Description("删除错题失败!")]
        DeleteTopicError = 3017,
        /// <summary>
        /// 同步错题本错误.
        /// </summary>
        [System.ComponentModel.Description("同步错题本失败!")]
        SyncErrorNoteError = 3018,
        #endregion 

        #region [在线阅读 400x]
        /// <summary>
        /// 在线阅读打开文档错误.
        /// </summary>
        [System.ComponentModel.Description("阅读打开资源异常!")]
        ReadOpenResourceError = 4000,
        /// <summary>
		/// 关闭阅读
		/// </summary>
		[System.ComponentModel.Description("关闭阅读异常!")]
        ReaderViewCloseError = 4008,
        /// <summary>
        /// 笔记保存错误.
        /// </summary>
        [System.ComponentModel.Description("保存笔记异常!")]
        SaveNoteError = 4001,
        /// <summary>
        /// 提交问题错误.
        /// </summary>
        [System.ComponentModel.Description("提交问题异常!")]
        SaveQuestionError = 4002,
        /// <summary>
        /// 采纳问题答题错误.
        /// </summary>
        [System.ComponentModel.Description("设置最佳答案异常!")]
        SetBestAnswerBusError = 4003,
        /// <summary>
        /// 我来回答错误.
        /// </summary>
        [System.ComponentModel.Description("我来回答异常!")]
        MyAnswerBusError = 4004,
        /// <summary>
        /// 查询问答列表错误.
        /// </summary>
        [System.ComponentModel.Description("查询问答列表异常!")]
        GetQuestionListBusError = 4005,
        /// <summary>
        /// 设置当前页码事件错误.
        /// </summary>
        [System.ComponentModel.Description("设置当前页码事件异常!")]
        SetCurrentPageIndexError = 4006,
        /// <summary>
        /// 接受FLEX消息错误.
        /// </summary>
        [System.ComponentModel.Description("net接受flex消息异常!")]
        NetRecieveFlexError = 4007,
        #endregion
  

    }
}
