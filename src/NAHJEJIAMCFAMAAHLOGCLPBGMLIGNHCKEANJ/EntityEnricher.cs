using System;
using ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE;
using FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO;

namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    /// <summary>
    /// Gives each record a new event id and the time it is sent, the transmitter's client and
    /// platform where the record names none, and the current project, its name and the year of
    /// launch as the callbacks give them at that moment (a missing callback gives null).
    /// </summary>
    internal class EntityEnricher : IEntityEnricher
    {
        private readonly EcsClient client;
        private readonly EcsPlatform platform;
        private readonly Func<string> getProject;
        private readonly Func<string> getProjectName;
        private readonly Func<string> getYearOfLaunch;

        public EntityEnricher(EcsClient client, EcsPlatform platform, Func<string> getProject, Func<string> getProjectName, Func<string> getYearOfLaunch)
        {
            this.client = client;
            this.platform = platform;
            this.getProject = getProject;
            this.getProjectName = getProjectName;
            this.getYearOfLaunch = getYearOfLaunch;
        }

        public void Enrich(EcsDocument entity)
        {
            entity.Event = entity.Event ?? new EcsEvent();
            entity.Event.Id = Guid.NewGuid().ToString();
            entity.Timestamp = DateTime.UtcNow;
            entity.Client = entity.Client ?? client;
            entity.Platform = entity.Platform ?? platform;
            entity.ProjectId = entity.ProjectId ?? getProject?.Invoke();
            entity.ProjectName = getProjectName?.Invoke();
            entity.YearOfLaunch = getYearOfLaunch?.Invoke();
        }
    }
}
