-- Stand-in for SQL Server (+ Agent + Browser): msdb of each instance, run through the stand-in's
-- T-SQL engine at start. The agent's tables, with the columns SQL Server gives them, and its jobs.
CREATE TABLE sysjobs (job_id uniqueidentifier PRIMARY KEY, name sysname NOT NULL, enabled tinyint NOT NULL,
    description nvarchar(512), date_created datetime DEFAULT GETDATE())
CREATE TABLE sysjobsteps (job_id uniqueidentifier, step_id int, step_name sysname, subsystem nvarchar(40),
    command nvarchar(max), database_name sysname, PRIMARY KEY (job_id, step_id))
CREATE TABLE sysjobschedules (schedule_id int IDENTITY(1,1) PRIMARY KEY, job_id uniqueidentifier, next_run_date int, next_run_time int)
CREATE TABLE sysjobservers (job_id uniqueidentifier PRIMARY KEY, last_run_outcome tinyint, last_outcome_message nvarchar(4000),
    last_run_date int, last_run_time int, last_run_duration int)
CREATE TABLE sysjobhistory (instance_id int IDENTITY(1,1) NOT NULL, job_id uniqueidentifier, step_id int, step_name sysname,
    sql_message_id int, sql_severity int, message nvarchar(4000), run_status int, run_date int, run_time int, run_duration int,
    operator_id_emailed int, operator_id_netsent int, operator_id_paged int, retries_attempted int, server sysname)
GO
-- The DataCom job: MiteRix starts, follows, enables and disables it by name; its step appends a line
-- to today's DataCom log. It runs every night at 03:00 (next run: tomorrow).
DECLARE @job uniqueidentifier
SET @job = '3F2B8C4E-1A6D-4E7F-9B21-5C8D0E4F6A01'
INSERT INTO sysjobs (job_id, name, enabled, description)
    VALUES (@job, N'OST_ExecDataComProcsJob', 1, N'Runs the DataCom procedures of the store.')
INSERT INTO sysjobsteps VALUES (@job, 1, N'Execute DataCom procedures', N'TSQL',
    N'DECLARE @cmd varchar(300)
SET @cmd = ''echo '' + CONVERT(varchar(19), GETDATE(), 120) + '' DataCom procedures executed >> C:\OST\Datacom\DCLOG.'' + CONVERT(varchar(8), GETDATE(), 112)
EXEC master.dbo.xp_cmdshell @cmd', N'OSTDB')
INSERT INTO sysjobschedules (job_id, next_run_date, next_run_time)
    VALUES (@job, CONVERT(int, CONVERT(varchar(8), DATEADD(day, 1, GETDATE()), 112)), 30000)
-- Its run of the night before, in the history.
DECLARE @night int
SET @night = CONVERT(int, CONVERT(varchar(8), DATEADD(day, -1, GETDATE()), 112))
INSERT INTO sysjobhistory (job_id, step_id, step_name, sql_message_id, sql_severity, message, run_status, run_date, run_time, run_duration,
    operator_id_emailed, operator_id_netsent, operator_id_paged, retries_attempted, server)
    VALUES (@job, 1, N'Execute DataCom procedures', 0, 0, N'Executed as user: sa. The step succeeded.', 1, @night, 30000, 11, 0, 0, 0, 0, @@SERVERNAME)
INSERT INTO sysjobhistory (job_id, step_id, step_name, sql_message_id, sql_severity, message, run_status, run_date, run_time, run_duration,
    operator_id_emailed, operator_id_netsent, operator_id_paged, retries_attempted, server)
    VALUES (@job, 0, N'(Job outcome)', 0, 0, N'The job succeeded.  The Job was invoked by Schedule 1.  The last step to run was step 1 (Execute DataCom procedures).',
    1, @night, 30000, 11, 0, 0, 0, 0, @@SERVERNAME)

-- A job whose step fails: the export queue table does not exist in this store database.
SET @job = '3F2B8C4E-1A6D-4E7F-9B21-5C8D0E4F6A02'
INSERT INTO sysjobs (job_id, name, enabled, description)
    VALUES (@job, N'OST_ExportSalesJob', 1, N'Marks the exported sales as sent.')
INSERT INTO sysjobsteps VALUES (@job, 1, N'Mark exported sales', N'TSQL', N'UPDATE ExportQueue SET Sent = 1 WHERE Sent = 0', N'OSTDB')

-- A job that runs two minutes, long enough to be seen executing and to be stopped.
SET @job = '3F2B8C4E-1A6D-4E7F-9B21-5C8D0E4F6A03'
INSERT INTO sysjobs (job_id, name, enabled, description)
    VALUES (@job, N'OST_ReindexJob', 1, N'Rebuilds the indexes of the store database.')
INSERT INTO sysjobsteps VALUES (@job, 1, N'Rebuild indexes', N'TSQL', N'WAITFOR DELAY ''00:02:00''', N'OSTDB')
INSERT INTO sysjobsteps VALUES (@job, 2, N'Report', N'TSQL', N'PRINT ''Indexes rebuilt''', N'OSTDB')

-- A disabled job with a next run (it does not run while disabled).
SET @job = '3F2B8C4E-1A6D-4E7F-9B21-5C8D0E4F6A04'
INSERT INTO sysjobs (job_id, name, enabled, description)
    VALUES (@job, N'OST_PurgeJobHistory', 0, N'Deletes agent history older than 30 days.')
INSERT INTO sysjobsteps VALUES (@job, 1, N'Purge history', N'TSQL',
    N'DELETE FROM sysjobhistory WHERE run_date < CONVERT(int, CONVERT(varchar(8), DATEADD(day, -30, GETDATE()), 112))', N'msdb')
INSERT INTO sysjobschedules (job_id, next_run_date, next_run_time)
    VALUES (@job, CONVERT(int, CONVERT(varchar(8), DATEADD(day, 7, GETDATE()), 112)), 10000)

INSERT INTO sysjobservers (job_id, last_run_outcome, last_run_date, last_run_time, last_run_duration)
    SELECT job_id, 5, 0, 0, 0 FROM sysjobs
UPDATE sysjobservers SET last_run_outcome = 1, last_run_date = @night, last_run_time = 30000, last_run_duration = 11
    WHERE job_id = '3F2B8C4E-1A6D-4E7F-9B21-5C8D0E4F6A01'
